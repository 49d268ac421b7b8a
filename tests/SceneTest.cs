using UnityEngine;
using Xunit;

// The scene is one for the whole process, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from an empty scene and lays out objects as the level's scene does (see example/).
/// </summary>
public abstract class SceneTest {
	protected const float step = 0.05f;

	protected SceneTest() {
		Engine.NewScene();
	}

	protected static void Run(float seconds) {
		for (int frame = 0; frame < System.Math.Round(seconds / step); frame++) {
			Engine.Frame(step);
		}
	}

	protected static GameObject Place(float x) {
		GameObject placed = new GameObject();
		placed.transform.position = new Vector3(x, 0, 0);
		return placed;
	}

	protected static move_man01 Player(float x) {
		GameObject man = Place(x);
		man.AddComponent<Animator>();
		man.AddComponent<hide_thing>();
		return man.AddComponent<move_man01>();
	}

	protected static the_dead Body(float x) {
		return Place(x).AddComponent<the_dead>();
	}

	protected static hide_thing HidingSpot(float x) {
		GameObject spot = Place(x);
		spot.AddComponent<Animator>();
		hide_thing holder = spot.AddComponent<hide_thing>();
		spot.AddComponent<AudioSource>();
		spot.AddComponent<AudioSource>();
		return holder;
	}

	/// <summary>
	/// Puts a body in the player's hands, as clicking it does.
	/// </summary>
	protected static the_dead Carry(move_man01 player) {
		the_dead body = Body(player.transform.position.x);
		Engine.Frame(step);
		Engine.Click(body.gameObject);
		return body;
	}
}
