/*
 * Keeps at most one the_dead body, which the local player within 5 units puts in or takes out by
 * clicking. Hide fills the slot and plays the first AudioSource. Drop, called directly or by
 * Update on a timer, puts the body back at this object's position, reactivates it and plays the
 * second AudioSource. EmptyDead clears the slot and the animator flag, and GetDeadBody reads the
 * slot with optional clearing.
 */
using UnityEngine;

public partial class hide_thing : MonoBehaviour {
	
	public bool Hide(the_dead hidableObj){

		// A filled slot refuses further bodies, so a second body never replaces the first.
		if(hidableObj != null && currentHidable == null){
			currentHidable = hidableObj;
			isFull = true;
			timeObjectStored = 0;
			if(audioIn != null){
				audioIn.Play ();
			}
			return true;
		}
		else{
			Debug.Log("Unable to hide obj!");
			return false;
		}
	}

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		anim.SetBool("has_corpse", false);
		sounds = GetComponents<AudioSource> ();
		Debug.Log (sounds);
		int index = 0;
		foreach(AudioSource sound in sounds){
			if(index == 0){
				audioIn = sound;
			}
			if(index == 1){
				audioOut = sounds[1];
			}
			index++;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Drop away the object if timer has been reached
		if(isFull && maxTimeObjectStored != 0){
			// A maxTimeObjectStored of zero turns this off. With 3, the body drops on the first
			// frame after 3 seconds.
			timeObjectStored += Time.deltaTime;
			if(timeObjectStored > maxTimeObjectStored){
				Drop ();
			}
		}
	}

	public void EmptyDead(){
		currentHidable = null;
		isFull = false;
		timeObjectStored = 0;
		if(anim != null){
			anim.SetBool("has_corpse", false);
		}
	}

	public the_dead GetDeadBody(bool emptySelf = true){
		the_dead hidable = currentHidable;
		if(emptySelf){
			EmptyDead ();
		}
		return hidable;
	}

	public bool Drop(){

		// Retrieve currentHidable
		the_dead hidableObj = currentHidable;
		if(hidableObj != null){
			EmptyDead ();
			hidableObj.gameObject.transform.position = this.gameObject.transform.position;
			hidableObj.gameObject.SetActive(true);
			if(audioOut != null){
				audioOut.Play ();
			}

			return true;
		}
		return false;
	}
	
	void OnMouseDown(){
		Debug.Log("Attempting to move to hide thing");
		move_man01[] men = FindObjectsOfType<move_man01>();
		foreach(move_man01 man in men){
			if(man.local){
				float distance = Vector2.Distance(man.transform.position, transform.position);
				
				// Interact with hide thing
				if(distance < 5 && man.GetInstanceID() != GetInstanceID()){
					if(!isFull){
						if(man.GiveTo(this)){
							Debug.Log("given object");
							if(anim != null){
								anim.SetBool("has_corpse", true);
							}
						}
					}
					else{
						// Reads the body without clearing it, so the slot is emptied only after
						// the player has actually taken it.
						if(man.Pickup(GetDeadBody(false))){
							if(audioOut != null){
								audioOut.Play ();
							}
							EmptyDead ();
						}
					}
				}
			}
		}
	}
}
