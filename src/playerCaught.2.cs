using UnityEngine;

/// <summary>
/// Once caught is set, the cop car eases toward the player each frame.
/// </summary>
public class playerCaught : MonoBehaviour {

	public GameObject copCar;
	public bool caught;
	public GameObject player;
	public float journeyLength;
	public float speed;
	private float startTime;

	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (caught) {
			// Lerp moves a fraction of the remaining gap each frame, so the car slows as it gets
			// close. With speed 2 at 60 fps it covers about 3% per frame.
			copCar.transform.position = Vector3.Lerp(copCar.transform.position, player.transform.position, Time.deltaTime * speed);
		}
	}

	private void onCaught() {
		journeyLength = Vector3.Distance(copCar.transform.position, player.transform.position);
		caught = true;
	}
}
