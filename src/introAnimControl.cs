/*
 * Waits introStartDelay seconds and then spawns the intro animation prefab once at this object.
 * After a further animationDuration seconds, it enables the main canvas and destroys the spawned
 * animation.
 */
using UnityEngine;

public class introAnimControl : MonoBehaviour
{
		public float introStartDelay;
		public float animationDuration;
		public GameObject introAnimationGO;
		public Canvas mainCanvas;

		private float timerSinceStart;
		private bool notSpawned;
		private GameObject spawnedIntroAnimation;

		public introAnimControl ()
		{
				notSpawned = true;
		}
	
		// Update is called once per frame
		public void Update ()
		{
				timerSinceStart += Time.deltaTime;

				if (timerSinceStart >= introStartDelay && notSpawned) { 
						spawnedIntroAnimation = Instantiate (introAnimationGO, transform.position, transform.rotation) as GameObject;
						notSpawned = false;
				}

				// With a delay of 2 and a duration of 5, this holds from 7 seconds on, on every
				// later frame.
				if (timerSinceStart >= introStartDelay + animationDuration) {
						showLogoAndButton ();
						Destroy (spawnedIntroAnimation);
				}
		}

		private void showLogoAndButton ()
		{
				mainCanvas.enabled = true;
		}
}
