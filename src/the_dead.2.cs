using UnityEngine;

public class the_dead : MonoBehaviour {

	private the_dead cur;

	// Use this for initialization
	void Start () {
		// This keeps a reference to this body component on the same object.
		cur = this.gameObject.GetComponent<the_dead>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() {
		move_man01 [] objs = FindObjectsOfType<move_man01>();
		foreach(var obj in objs) {
			if(obj.local) {
				var actualRange = Vector2.Distance(obj.transform.position, this.transform.position);
				if(actualRange < 5) {
					if(obj.Pickup(this)) {
						// A picked-up body is turned off until it is dropped or put into hiding.
						this.gameObject.SetActive(false);
					}
				}
			}
		}
	}
}
