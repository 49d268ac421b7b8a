using UnityEngine;

public class global : MonoBehaviour {

	// // CONSTANTS

	public static float worldGravity = 1;

	/// <summary>
	/// Loads by build index, so reordering scenes in the build settings changes what each caller
	/// gets.
	/// </summary>
	public void ChangeScene(int scene){
		Application.LoadLevel(scene);
	}

}
