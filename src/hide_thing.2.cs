using UnityEngine;

/// <summary>
/// A container for at most one body. The player carries one as its hand, and hiding spots use one
/// as storage.
/// </summary>
public class hide_thing : MonoBehaviour {

	protected bool isFull = false;
	protected float timeObjectStored = 0f;
	/// <summary>
	/// Zero means a stored body is kept forever; any positive value makes Update drop it after that
	/// many seconds.
	/// </summary>
	public float maxTimeObjectStored = 0f;

	private Animator anim = null;

	/// <summary>
	/// Fails when given null or when something is already stored, so an existing body is never
	/// overwritten.
	/// </summary>
	public bool Hide(the_dead hidableObj) {
		if(hidableObj != null && currentHidable == null) {
			currentHidable = hidableObj;
			isFull = true;
			timeObjectStored = 0f;
			if(audioIn != null) {
				audioIn.Play();
			}
			return true;
		}
		Debug.Log("Unable to hide obj!");
		return false;
	}

	protected the_dead currentHidable;

	// Use this for initialization
	void Start () {
		anim = this.GetComponent<Animator>();
		anim.SetBool("has_corpse", false);

		// The first AudioSource on the object plays on hiding and the second on removal; with
		// fewer sources the missing sounds stay null.
		sounds = this.GetComponents<AudioSource>();
		Debug.Log(sounds);
		int i = 0;
		foreach(var item in sounds) {
			if(i == 0) {
				audioIn = item;
			}
			if(i == 1) {
				audioOut = sounds[1];
			}
			i ++;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Time counts only while full, and Hide and EmptyDead both reset it, so every stored body
		// gets the full time limit.
		if(isFull && maxTimeObjectStored != 0) {
			timeObjectStored += Time.deltaTime;
			if(timeObjectStored > maxTimeObjectStored) {
				Drop();
			}
		}
	}

	public void EmptyDead() {
		currentHidable = null;
		isFull = false;
		timeObjectStored = 0f;
		if(anim != null) {
			anim.SetBool("has_corpse", false);
		}
	}

	/// <summary>
	/// Passing false lets a caller try to hand the body over first and clear this holder only once
	/// that has worked.
	/// </summary>
	public the_dead GetDeadBody(bool emptySelf=true) {
		var obj = currentHidable;
		if(emptySelf) {
			currentHidable = null;
		}
		return obj;
	}

	// drop the bodies
	public bool Drop() {
		// The reference is kept before EmptyDead clears it, so the body can still be placed and
		// turned back on.
		var obj = currentHidable;
		if(obj != null) {
			EmptyDead();
			obj.gameObject.transform.position = this.gameObject.transform.position;
			// Bodies are turned off while held, so dropping one brings it back into the scene at
			// this holder's position.
			obj.gameObject.SetActive(true);
			if(audioOut != null) {
				audioOut.Play();
			}
			return true;
		}
		return false;
	}
	
	void OnMouseDown() {
		Debug.Log("Attempting to move to hide thing");
		move_man01[] objs = FindObjectsOfType<move_man01>();
		foreach(var obj in objs) {
			if(obj.local) {
				var actualRange = Vector2.Distance(obj.transform.position, this.transform.position);
				if(actualRange < 5) {
					// This stops a holder that sits on the player object from trading with itself.
					if(obj.GetInstanceID() != this.GetInstanceID()) {
						if(!isFull) {
							if(obj.GiveTo(this)) {
								Debug.Log("given object");
					 			if(anim != null) {
									anim.SetBool("has_corpse", true);
								}
							}
						}
						else {
							// The body stays here until the player has taken it, so a failed
							// pickup loses nothing.
							if(obj.Pickup(GetDeadBody(false))) {
								if(audioOut != null) {
									audioOut.Play();
								}
								EmptyDead();
							}
						}
					}
				}
			}
		}
	}

	private AudioSource[] sounds;

	private AudioSource audioIn;
	private AudioSource audioOut;
}
