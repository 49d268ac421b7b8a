/*
 * Fields of the playerCaught component: the cop car and player objects, a caught flag, and journey
 * length, speed and start time.
 */
using UnityEngine;

public partial class playerCaught : MonoBehaviour {

	public GameObject copCar;
	public bool caught;
	public GameObject player;
	public float journeyLength;
	public float speed;
	private float startTime;
}
