using UnityEngine;

/// <summary>
/// Has no behaviour of its own; the shown code never looks it up.
/// </summary>
public class hidable : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
