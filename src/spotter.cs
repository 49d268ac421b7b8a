using UnityEngine;

public partial class spotter : MonoBehaviour {

	// The player this spotter runs after, set when it sees them carrying a body.
	protected move_man01 playerToCatch;
	
	/// <summary>
	/// These defaults apply before the inspector values are loaded.
	/// </summary>
	public spotter(){
		walkSpeed = 8;
		runSpeed = 15;
		idle = true;
		questionableRange = 15; // Range that the spotter will become cautious of
		panicRange = 5; // Range that the spotter will panic and apprehend (if aiType is set to COP)
		alertness = 1; // Max time the spotter will wait before investigating something
		aiType = (int)defs.AI_TYPE.COP;
	}

	// Use this for initialization
	void Start () {
		startPosition = transform.position;
		anim = GetComponent<Animator>();
		idle = true;
		isFacingLeft = true;
		if(anim != null){
			anim.SetBool("walking", true);
		}
		nextIdleWait = initialWait;
		if(initialWait > 0){
			wantToMove = false;
		}
		radioSound = GetComponent<AudioSource>();
		idleCount = 0;
	}

	void MoveTo(Vector2 position, float waitPeriod = 0){
		desiredTarget = position;
		waitToMove = waitPeriod;
		// Resets the wait timer only when starting from rest, so retargeting mid-move skips
		// waitPeriod.
		if(!wantToMove){
			curWaitT = 0;
		}
		wantToMove = true;
		// Facing follows the target's side, which also decides which half of the world this
		// spotter can see.
		if(transform.position.x > desiredTarget.x){
			isFacingLeft = true;
		}
		else{
			isFacingLeft = false;
		}
	}

	// Update is called once per frame
	void Update () {

		// Do a search for any corpses that are visible
		move_man01[] men = FindObjectsOfType<move_man01>();
		foreach(move_man01 man in men){
			// Sight is one-sided: only players on the side being faced are checked, whatever the
			// vertical gap.
			if(isFacingLeft){
				if(man.transform.position.x < transform.position.x){
				}
				else{
					continue;
				}
			}
			else{
				if(man.transform.position.x > transform.position.x){
				}
				else{
					continue;
				}
			}
			if(man.HasVisibleCorpse()){
				// "If I can see the corpse..."
				float distance = Vector2.Distance(man.transform.position, transform.position);
				if(distance < questionableRange){
					// Chase after the corpse
					alertedToCorpse = true;
					currentSpeed = runSpeed;
					// Only spotters that can arrest chase; others just become alerted and switch
					// to run speed.
					if(canArrest){
						if(!radioSound.isPlaying){
							radioSound.Play ();
						}
						playerToCatch = man;
						// Retargets to the player every frame, with a one second wait before
						// moving.
						MoveTo(man.transform.position, 1);
					}
				}
			}
		}

		// Check for any corpses
		the_dead[] bodies = FindObjectsOfType<the_dead>();
		foreach(the_dead body in bodies){
			
			// Loose bodies on the facing side only raise alertness; they never start a chase.
			if(isFacingLeft){
				if(body.transform.position.x < transform.position.x){
				}
				else{
					continue;
				}
			}
			else{
				if(body.transform.position.x > transform.position.x){
				}
				else{
					continue;
				}
			}
			float distance = Vector2.Distance(body.transform.position, transform.position);
			if(distance < questionableRange){
				// Chase after the corpse
				alertedToCorpse = true;
			}
		}

		// "If I can't see the corpse..."
		if(idle){
			idleCount += Time.deltaTime;

			// For walking...
			if(aiType == (int)defs.AI_TYPE.COP){
				currentSpeed = walkSpeed;
				if(idleCount > nextIdleWait){
					// Rounds to a whole number, giving a pause of 1 to 4 seconds.
					nextIdleWait = Mathf.Round(Random.value*3) + 1;
					// Picks a random point up to 10 units either side of the current x.
					MoveTo(new Vector2(transform.position.x + Random.value*20 - 10, transform.position.y), 0);
				}

			}
			// For patrolling...
			else if(aiType == (int)defs.AI_TYPE.COP_WHO_PATROLS){
				currentSpeed = walkSpeed;
				if(idleCount > nextIdleWait){
					nextIdleWait = 0;
					// A patrolling spotter teleports back to its start and walks to the last
					// target again.
					transform.position = startPosition;
					currentSpeed = walkSpeed;
					MoveTo(new Vector2(desiredTarget.x, desiredTarget.y), 0);
				}
			}

		}

		// Interpret move
		if(wantToMove){
			curWaitT += Time.deltaTime;
			idle = false;
			idleCount = 0;
			Vector2 pos = transform.position;
			// Does not move until the wait has passed, though facing and position are still
			// written below.
			if(waitToMove < curWaitT){
				if(anim != null){
					anim.SetBool("walking", true);
				}
				float polarity = 1;
				if(transform.position.x > desiredTarget.x){
					polarity = -1;
					// Snaps to the target when this step would overshoot, so the spotter stops
					// exactly on it.
					if(pos.x - desiredTarget.x - currentSpeed * Time.deltaTime < 0){
						// If movement is too far below target position is, just drop to be target position
						pos.x = desiredTarget.x;
						wantToMove = false;
						idle = true;
						if(anim != null){
							anim.SetBool("walking", false);
							// An arrest is checked only when stopping while moving left and only
							// if an Animator exists, within one unit.
							if(canArrest && playerToCatch != null && Vector2.Distance(playerToCatch.transform.position, transform.position) < 1)
							{
								Debug.Log ("Player caught");
								if(playerToCatch.HasVisibleCorpse()){

									// Take dead body and put it into the cop car
									// Player is turning into a carriage
									playerToCatch.PreventInput(true);
									// The body is dropped before the caught state starts, so it
									// reappears where the player stands.
									playerToCatch.ReleaseCorpse();

									// Initialising play death scene
									level_state.GetCurrent().GetCaught();
								}
							}
						}
					}
					else{
						pos.x += currentSpeed * Time.deltaTime * polarity;
					}
				}
				else{
					// Moving right, this test is never true, so the spotter steps past the target
					// and the branch above stops it there, where an arrest is checked.
					if(pos.x - desiredTarget.x - currentSpeed * Time.deltaTime > 0){
						// If movement is too far below target position is, just drop to be target position
						pos.x = desiredTarget.x;
						wantToMove = false;
						idle = true;
						if(anim != null){
							anim.SetBool("walking", true);
						}
					}
					else{
						pos.x += currentSpeed * Time.deltaTime * polarity;
					}
				}
			}

			// Apply
			Vector3 theScale = transform.localScale;
			
			if(isFacingLeft){
				theScale.x = -1;
			}
			else{
				theScale.x = 1;
			}
			transform.localScale = theScale;
			transform.position = pos;
		}
	}
}
