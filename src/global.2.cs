using UnityEngine;

/// <summary>
/// Holds the shared world gravity value and a scene loader that can be called from UI events.
/// </summary>
public class global : MonoBehaviour {
	public static float worldGravity = 1f;
	public void ChangeScene(int scene) {
		Application.LoadLevel(scene);
	}
}
