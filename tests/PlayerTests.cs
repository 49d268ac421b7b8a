using UnityEngine;
using Xunit;

// The scene is one for the whole process, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerTests {
	readonly move_man01 player;

	public PlayerTests() {
		Engine.NewScene();
		GameObject man = new GameObject();
		man.AddComponent<Animator>();
		man.AddComponent<hide_thing>();
		player = man.AddComponent<move_man01>();
	}

	[Fact]
	public void WalksWithTheHeldKeyAndFacesThatWay() {
		Engine.HoldKey("right", true);
		Engine.Frame(0.1f);
		Assert.Equal(2f, player.transform.position.x, 4);
		Assert.Equal(1f, player.transform.localScale.x);

		Engine.HoldKey("right", false);
		Engine.HoldKey("left", true);
		Engine.Frame(0.05f);
		Assert.Equal(1f, player.transform.position.x, 4);
		Assert.Equal(-1f, player.transform.localScale.x);

		player.PreventInput(true);
		Engine.Frame(0.1f);
		Assert.Equal(1f, player.transform.position.x, 4);
	}
}
