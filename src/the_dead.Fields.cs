/*
 * Declares a private field for the partial the_dead Unity component.
 */
using UnityEngine;

public partial class the_dead : MonoBehaviour {

	/// <summary>
	/// Stays null until code elsewhere in the_dead assigns it.
	/// </summary>
	private the_dead cur;
}
