/*
 * Scene controller found on the MainCamera-tagged object. It restarts at scene 0, stops the
 * camera's music and starts the playerCaught sequence.
 */
using UnityEngine;

public class level_state : MonoBehaviour {

	private playerCaught caught;
	
	public void Restart(){
		Application.LoadLevel(0);
	}

	public static level_state GetCurrent () {
		return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<level_state>();
	}

	public void StopMusic() {
		audio.Stop();
	}
	
	public void GetCaught(){
		caught.caught = true;
	}
	
	void Start () {
		caught = GetComponent<playerCaught>();
	}
	
	void Update () {

	}
	
}
