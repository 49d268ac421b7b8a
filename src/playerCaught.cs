/*
 * Once caught is set, this moves copCar toward the player each frame by a fraction Time.deltaTime
 * * speed of the remaining distance, so the car slows as it closes in.
 */
using UnityEngine;

public partial class playerCaught : MonoBehaviour {
	
	// Use this for initialization

	void Start() {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (caught){
			float distCovered = (Time.time - startTime) * speed;
			float fracJourney = distCovered / journeyLength;
			copCar.transform.position = Vector3.Lerp(copCar.transform.position, player.transform.position, Time.deltaTime * speed);
		}
	}
	
	void onCaught(){
		journeyLength = Vector3.Distance(copCar.transform.position, player.transform.position);
		caught = true;
		level_state.GetCurrent().StopMusic();
	}

}
