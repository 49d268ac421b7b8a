using UnityEngine;

public partial class the_dead : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Stores this component's own reference.
		cur = gameObject.GetComponent(typeof (the_dead)) as the_dead;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only a local player within 5 units can pick the body up by clicking it.
	/// </summary>
	void OnMouseDown(){
		move_man01[] men = FindObjectsOfType<move_man01>();
		foreach(move_man01 man in men){
			if(man.local){
				float distance = Vector2.Distance(man.transform.position, transform.position);
				if(distance < 5){
					// Hidden only when the pickup succeeds; a player already carrying a body
					// leaves it in place.
					if(man.Pickup(this)){
						// The dead body has been picked up
						// Drop away the object
						gameObject.SetActive(false);
					}
				}
			}
		}
	}
}
