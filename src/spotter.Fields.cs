/*
 * Fields of the spotter Unity component: walk and run speeds, idle timing, a start position,
 * facing direction, two ranges, alertness, movement flags, wait timers, a target, an AI type and a
 * radio sound.
 */
using UnityEngine;

public partial class spotter : MonoBehaviour {
	/// <summary>
	/// Unity serializes these public fields, so Inspector values replace the initializers written
	/// here.
	/// </summary>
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
	/// <summary>
	/// Held as an int, so comparing it with a defs.AI_TYPE value needs a cast back to int.
	/// </summary>
	public int aiType = (int)defs.AI_TYPE.COP;

	protected AudioSource radioSound;

	Animator anim = null;
}
