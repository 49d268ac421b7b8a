/*
 * Moves the local player left and right with the arrow keys, flips its scale to face the direction
 * walked and drives its walk and carry animations. The player carries a body in its own hide_thing
 * component. Pickup stores a body there, and GiveTo passes it into a hide_thing or woodchipper and
 * then clears it. A right click, or ReleaseCorpse, drops the body beside the player.
 * PreventInput(true) skips all of Update, which freezes a caught player.
 */
using UnityEngine;

public partial class move_man01 : MonoBehaviour {

	public move_man01(){
		speed = 20;
		mass = 20;
		local = true;
		acceptInput = true;
	}

	

	public void PreventInput(bool preventInput){
		acceptInput = !preventInput;
	}

	// Use this for initialization
	void Start () {
		velocity.Equals (new Vector2 (0, 0));
		hider = GetComponent<hide_thing> ();
		anim = GetComponent<Animator>();
		anim.SetBool("carrying_dead", false);
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (velocity);
		bool walking = false;
		if(!acceptInput){
			return;
		}
		Vector3 theScale = transform.localScale;

		if(acceptInput){
			if (Input.GetKey("left"))
			{
				Debug.Log ("left");
				transform.Translate(-speed*Time.deltaTime, 0, 0);
				theScale.x = -1;
				walking = true;
			}
			if (Input.GetKey("right"))
			{
				Debug.Log ("right");
				transform.Translate(speed*Time.deltaTime, 0, 0);
				theScale.x = 1;
				walking = true;
			}
			transform.localScale = theScale;
			anim.SetBool("walking", walking);

			isColliding = false;
			transform.position = new Vector2(transform.position.x + velocity.x,
				transform.position.y + velocity.y);

			if(Input.GetMouseButtonDown(1)){
				ReleaseCorpse ();
			}
		}
	}

	public void ReleaseCorpse(){
		if(hider.Drop ()){
			anim.SetBool ("carrying_dead", false);
		}
	}

	public bool HasVisibleCorpse(){
		return hider.GetDeadBody (false) != null;
	}

	public bool GiveTo(hide_thing obj){
		the_dead carriedDead = hider.GetDeadBody(false);
		// The carrier is cleared only when the target accepts the body, so a full target leaves
		// the body with the player.
		if(obj.Hide(carriedDead)){
			hider.EmptyDead();
			anim.SetBool ("carrying_dead", false);
			return true;
		}
		return false;
	}

	public bool GiveTo(woodchipper obj){
		the_dead carriedDead = hider.GetDeadBody(false);
		if(obj.Hide(carriedDead)){
			hider.EmptyDead();
			anim.SetBool ("carrying_dead", false);
			return true;
		}
		return false;
	}

	public bool Pickup(the_dead obj){
		if(obj != null){
			bool result = hider.Hide(obj);
			if(result){
				anim.SetBool ("carrying_dead", true);
			}
			return result;
		}
		return false;
	}
}
