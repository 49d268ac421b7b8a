using UnityEngine;

/// <summary>
/// The player character: left and right movement, sprite flip, and carrying a body through its own
/// hide_thing.
/// </summary>
public class move_man01 : MonoBehaviour {
	public float speed = 20f;
	public float mass = 20f;
	public bool isColliding = false;

	public bool local = true;

	Animator anim = null;
	hide_thing hider = null;
	protected Vector2 velocity;
	public bool acceptInput = false;

	// Use this for initialization
	void Start() {
		velocity.Equals(new Vector2(0, 0));

		hider = this.GetComponent<hide_thing>();

		anim = this.GetComponent<Animator>();
		anim.SetBool("carrying_dead", false);
	}
	
	// Update is called once per frame
	void Update(){
		Debug.Log(velocity);
		bool walking = false;
		Vector3 newScale;
		// Input, the velocity step and right-click dropping all wait for acceptInput.
		if(!acceptInput) {
			return;
		}
		newScale = this.transform.localScale;
		
		if(Input.GetKey("left")) {
			Debug.Log("left");
			this.transform.Translate(-speed * Time.deltaTime, 0, 0);
			// The sign of the x scale mirrors the sprite; pressing both keys nets out movement but
			// leaves it facing right.
			newScale.x = -1;
			walking = true;
		}
		
		if(Input.GetKey("right")) {
			Debug.Log("right");
			this.transform.Translate(speed * Time.deltaTime, 0, 0);
			newScale.x = 1;
			walking = true;
		}

		this.transform.localScale = newScale;
		anim.SetBool("walking", walking);

		isColliding = false;
		this.transform.position = new Vector2(this.transform.position.x + velocity.x, this.transform.position.y + velocity.y);

		if(Input.GetMouseButtonDown(1)) {
			if(hider.Drop()) {
				anim.SetBool("carrying_dead", false);
			}
		}
	}

	/// <summary>
	/// While the player carries a body, spotters treat it as a visible corpse.
	/// </summary>
	public bool HasVisibleCorpse() {
		return hider.GetDeadBody(false) != null;
	}

	public bool GiveTo(hide_thing obj) {
		the_dead given = hider.GetDeadBody(false);
		// Hide rejects a null body, so giving with empty hands fails and leaves the carrying
		// animation alone.
		if(obj.Hide(given)) {
			hider.EmptyDead();
			anim.SetBool("carrying_dead", false);
			return true;
		}
		return false;
	}

	public bool Pickup(the_dead obj) {
		bool success;
		if(obj != null) {
			success = hider.Hide(obj);
			if(success) {
				anim.SetBool("carrying_dead", true);
			}
			return success;
		}
		else {
			return false;
		}
	}

}
