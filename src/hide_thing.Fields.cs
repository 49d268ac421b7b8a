/*
 * Fields of the hide_thing Unity component: a fill flag, storage timers, the held the_dead object,
 * an Animator and audio sources.
 */
using UnityEngine;

public partial class hide_thing : MonoBehaviour {

	protected bool isFull = false;
	protected float timeObjectStored = 0f;
	/// <summary>
	/// Public, so Unity serializes it and a value set in the Inspector replaces this zero.
	/// </summary>
	public float maxTimeObjectStored = 0f;

	private Animator anim = null;

	protected the_dead currentHidable;

	private AudioSource[] sounds;

	private AudioSource audioIn;
	private AudioSource audioOut;
}
