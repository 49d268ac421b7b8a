/*
 * Holds at most one the_dead body, fed in by the local player within 5 units, and shows WinCanvas
 * when a body goes in. Hide fills the slot and plays the first AudioSource. Drop, run by Update
 * once maxTimeObjectStored seconds pass, puts the body back at this object and plays the second
 * AudioSource. Clicking while the slot is full hands the body back to the player.
 */
using UnityEngine;

public class woodchipper : MonoBehaviour {

	/// <summary>
	/// The win screen, shown once a body is fed in.
	/// </summary>
	public Canvas WinCanvas;

	protected bool isFull = false;
	protected float timeObjectStored = 0f;
	/// <summary>
	/// Zero turns off the timed drop in Update. With 4, the body comes back out on the first frame
	/// after 4 seconds.
	/// </summary>
	public float maxTimeObjectStored = 0f;

	private Animator anim = null;

	protected the_dead currentHidable;

	private AudioSource[] sounds;

	private AudioSource audioIn;
	private AudioSource audioOut;

	public bool Hide(the_dead hidableObj){
		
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
		// Only the first two AudioSource components are used, in component order. With fewer, a
		// missing sound stays null and is skipped.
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
				
				// Interact with wood chipper
				if(distance < 5 && man.GetInstanceID() != GetInstanceID()){
					if(!isFull){
						if(man.GiveTo(this)){
							Debug.Log("given object");
							// Reached only when GiveTo succeeds, which needs the player to be
							// carrying a body and this slot to be empty.
							WinCanvas.enabled = true;
							if(anim != null){
								anim.SetBool("has_corpse", true);
							}
						}
					}
					else{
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
