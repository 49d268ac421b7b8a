using UnityEngine;

/// <summary>
/// An onlooker that wanders or paces between two points, notices corpses in the direction it faces,
/// and can run toward a player carrying one.
/// </summary>
public class spotter : MonoBehaviour {
	public float walkSpeed = 8f;
	public float runSpeed = 15f;
	public bool canArrest = false;
	protected bool alertedToCorpse = false;

	protected bool idle = true;
	protected float idleCount = 0f;
	protected float nextIdleWait = 0f;
	protected Vector2 startPosition;

	public bool isFacingLeft = false;
	public float questionableRange = 15f;
	public float panicRange = 5f;
	public float alertness = 1f;

	protected float currentSpeed = 0f;
	public bool wantToMove = false;
	public bool canChasePlayer = false;

	public float initialWait = 0f;
	public float waitToMove = 0f;

	protected float curWaitT = 0f;
	
	public Vector2 desiredTarget;
	public int aiType = 1;

	protected AudioSource radioSound;

	Animator anim = null;

	// Use this for initialization
	void Start () {
		startPosition = this.transform.position;
		anim = this.GetComponent<Animator>();
		// Every spotter starts out idle and facing left, whatever was set in the editor.
		idle = true;
		isFacingLeft = true;

		if(anim != null) {
			anim.SetBool("walking", true);
		}

		// The first idle wait is initialWait, so onlookers can begin moving at different times.
		nextIdleWait = initialWait;

		if(initialWait > 0f) {
			wantToMove = false;
		}

		radioSound = this.GetComponent<AudioSource>();

		idleCount = 0f;
	}

	private void MoveTo(Vector2 position, float waitPeriod = 0f) {
		desiredTarget = position;
		wantToMove = true;
		waitToMove = waitPeriod;
		curWaitT = 0f;

		if(anim != null) {
			anim.SetBool("walking", true);
		}

		// Facing follows the target side, and the corpse checks in Update depend on that facing.
		if(this.transform.position.x > desiredTarget.x) {
			this.isFacingLeft = true;
		}
		else {
			this.isFacingLeft = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		move_man01 [] npcs = FindObjectsOfType<move_man01>();
		
		foreach(var item in npcs) {
			// check if the direction the NPC walks is the same as where this guy is looking
			if((isFacingLeft && item.transform.position.x < this.transform.position.x) || (!isFacingLeft && item.transform.position.x > this.transform.position.x)) {
				if(item.HasVisibleCorpse()) {
					var range = Vector2.Distance(item.transform.position, this.transform.position);
					if(range < this.questionableRange) {
						this.alertedToCorpse = true;
						this.currentSpeed = this.runSpeed;
						if(this.canArrest) {
							this.radioSound.Play();
							// Each frame a carrier stays in view, this restarts the three-second
							// pause and aims at the player's current position.
							this.MoveTo(item.transform.position, 3f);
						}
					}
				}
			}
		}
		
		the_dead [] othersR = FindObjectsOfType<the_dead>();

		foreach(var item in othersR) {
			// check if the direction the NPC walks is the same as where this guy is looking
			if((isFacingLeft && item.transform.position.x < this.transform.position.x) || (!isFacingLeft && item.transform.position.x > this.transform.position.x)) {
				var range = Vector2.Distance(item.transform.position, this.transform.position);
				if(range < this.questionableRange) {
					this.alertedToCorpse = true;
				}
			}
		}

		if(idle) {
			idleCount += Time.deltaTime;
			
			switch(this.aiType) {
				case 1: // random walking back and forth a little
					this.currentSpeed = walkSpeed;
					if(idleCount > this.nextIdleWait) {
						// Gives a wait of 1 to 4 whole seconds. The next target is up to 10 units
						// to either side.
						nextIdleWait = Mathf.Round(UnityEngine.Random.value * 3) + 1;
						MoveTo(new Vector2(this.transform.position.x + UnityEngine.Random.value * 20 - 10, this.transform.position.y), 0f);
					}
					break;
				case 2: // two-point walking
					this.currentSpeed = walkSpeed;
					if(idleCount > this.nextIdleWait) {
						nextIdleWait = 0;
						// Each pass snaps back to the start and walks to desiredTarget again, so
						// the two points are the start position and desiredTarget.
						this.transform.position = startPosition;
						this.currentSpeed = walkSpeed;
						MoveTo(new Vector2(desiredTarget.x, desiredTarget.y), 0f);
					}
					break;
			}
		}
		if(wantToMove) {
			curWaitT += Time.deltaTime;
			idle = false;
			idleCount = 0f;
			var newPos = (Vector2)this.transform.position;
			// The spotter stays where it is until the waitToMove delay set by MoveTo has passed.
			if(waitToMove <= curWaitT) {
				float dir = 1f;
				if(this.transform.position.x > this.desiredTarget.x) {
					dir = -1f;
					// If this frame's step would go past the target, the spotter stops exactly on
					// it and goes idle.
					if(newPos.x - desiredTarget.x - this.currentSpeed * Time.deltaTime < 0) {
						newPos.x = desiredTarget.x;
						wantToMove = false;
						idle = true;
						if(anim != null) {
							anim.SetBool("walking", false);
						}
					}
					else {
						newPos.x = newPos.x + this.currentSpeed * Time.deltaTime * dir;
					}
				}
				else {
					if(newPos.x - desiredTarget.x - this.currentSpeed * Time.deltaTime > 0) {
						newPos.x = desiredTarget.x;
						wantToMove = false;
						idle = true;
						if(anim != null) {
							anim.SetBool("walking", true);
						}
					}
					else {
						newPos.x = newPos.x + this.currentSpeed * Time.deltaTime * dir;
					}
				}
			}
			var sc = this.transform.localScale;
			if(this.isFacingLeft) {
				sc.x = -1f;
			}
			else {
				sc.x = 1f;
			}
			this.transform.localScale = sc;
			this.transform.position = newPos;
		}
	}
}
