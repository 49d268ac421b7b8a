using UnityEngine;

/// <summary>
/// Has no behaviour of its own; no script looks it up.
/// </summary>
public class hidable : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
