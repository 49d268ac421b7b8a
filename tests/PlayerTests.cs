/*
 * Checks walking, facing, picking up within reach and dropping on a right click, for a player
 * built by SceneTest.Player at x=0.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest {
	readonly move_man01 player;

	public PlayerTests() {
		player = Player(0);
	}

	[Fact]
	public void WalksWithTheHeldKeyAndFacesThatWay() {
		Engine.HoldKey("right", true);
		Engine.Frame(0.1f);
		// One 0.1 s frame moves 2 units, so walking speed is 20 units a second, and the sign of
		// localScale.x gives the facing.
		Assert.Equal(2f, player.transform.position.x, 4);
		Assert.Equal(1f, player.transform.localScale.x);

		Engine.HoldKey("right", false);
		Engine.HoldKey("left", true);
		Engine.Frame(0.05f);
		Assert.Equal(1f, player.transform.position.x, 4);
		Assert.Equal(-1f, player.transform.localScale.x);

		// Once input is prevented, the player stays put even though "left" is still held.
		player.PreventInput(true);
		Engine.Frame(0.1f);
		Assert.Equal(1f, player.transform.position.x, 4);
	}

	[Fact]
	public void PicksUpABodyWithinReach() {
		// The reach boundary: 4.9 units away is picked up, while 5 units away, in the next test,
		// is not.
		the_dead body = Body(4.9f);
		Engine.Frame(step);
		Engine.Click(body.gameObject);
		Assert.True(player.HasVisibleCorpse());
		Assert.True(player.GetComponent<Animator>().GetBool("carrying_dead"));
		Assert.False(body.gameObject.activeSelf);
	}

	[Fact]
	public void LeavesABodyOutOfReachOrWhenCarryingOne() {
		the_dead far = Body(5);
		Engine.Frame(step);
		Engine.Click(far.gameObject);
		Assert.False(player.HasVisibleCorpse());
		Assert.True(far.gameObject.activeSelf);

		Carry(player);
		the_dead second = Body(1);
		Engine.Frame(step);
		Engine.Click(second.gameObject);
		Assert.True(second.gameObject.activeSelf);
	}

	[Fact]
	public void RightClickDropsTheBodyWhereThePlayerStands() {
		the_dead body = Carry(player);
		// The player is moved by setting its position, so the drop must follow the player's
		// current x, not where the body was picked up.
		player.transform.position = new Vector3(7, 0, 0);
		Engine.PressMouseButton(1);
		Engine.Frame(step);
		Assert.Equal(7f, body.transform.position.x);
		Assert.True(body.gameObject.activeSelf);
		Assert.False(player.HasVisibleCorpse());
		Assert.False(player.GetComponent<Animator>().GetBool("carrying_dead"));
	}
}
