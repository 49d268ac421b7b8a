/*
 * Holds a shared world gravity value and loads scenes by build index.
 */
using UnityEngine;

public class global : MonoBehaviour {

	// // CONSTANTS

	public static float worldGravity = 1;

	public void ChangeScene(int scene){
		Application.LoadLevel(scene);
	}

}
