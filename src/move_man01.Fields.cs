/*
 * Fields of the move_man01 Unity component: speed and mass, collision, local and input flags, a
 * velocity, and Animator and hide_thing references.
 */
using UnityEngine;

public partial class move_man01 : MonoBehaviour {
	public float speed = 20f;
	public float mass = 20f;
	public bool isColliding = false;

	public bool local = true;

	Animator anim = null;
	hide_thing hider = null;
	protected Vector2 velocity;
	public bool acceptInput = false;
}
