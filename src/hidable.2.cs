using UnityEngine;

/// <summary>
/// Has no behaviour of its own; its Start and Update are empty.
/// </summary>
public class hidable : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
