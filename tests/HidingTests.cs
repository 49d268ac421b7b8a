/*
 * Checks hiding spots and the woodchipper against a player at x=0, with each test building its
 * objects through the SceneTest helpers. A frame runs before any click, so the new scripts have
 * had their Start call, which Engine.Click never makes. GetDeadBody(false) reads what a holder
 * keeps without taking it out.
 */
using UnityEngine;
using Xunit;

public class HidingTests : SceneTest {
	readonly move_man01 player;

	public HidingTests() {
		player = Player(0);
	}

	[Fact]
	public void HidesABodyAndGivesItBackOnTheNextClick() {
		the_dead body = Carry(player);
		hide_thing spot = HidingSpot(4);
		Engine.Frame(step);

		Engine.Click(spot.gameObject);
		Assert.Same(body, spot.GetDeadBody(false));
		Assert.True(spot.GetComponent<Animator>().GetBool("has_corpse"));
		Assert.False(player.HasVisibleCorpse());

		Engine.Click(spot.gameObject);
		Assert.Null(spot.GetDeadBody(false));
		Assert.True(player.HasVisibleCorpse());
	}

	[Fact]
	public void ASpotOutOfReachDoesNothing() {
		Carry(player);
		// A spot five units away is out of reach, while four units away, as in the test above, is
		// within it.
		hide_thing spot = HidingSpot(5);
		Engine.Frame(step);
		Engine.Click(spot.gameObject);
		Assert.Null(spot.GetDeadBody(false));
		Assert.True(player.HasVisibleCorpse());
	}

	[Fact]
	public void ATimedSpotGivesTheBodyUpAfterItsTimeAndAnUntimedOneKeepsIt() {
		// Both spots sit three units from the player, and each body from Carry starts at the
		// player's x.
		hide_thing timed = HidingSpot(3);
		timed.maxTimeObjectStored = 1;
		hide_thing untimed = HidingSpot(-3);
		the_dead first = Carry(player);
		Engine.Click(timed.gameObject);
		the_dead second = Carry(player);
		Engine.Click(untimed.gameObject);

		// 0.9 s is 18 frames, still short of the one-second limit. Four more frames pass it, and
		// the body comes back at the spot's own x, 3, not the player's.
		Run(0.9f);
		Assert.False(first.gameObject.activeSelf);
		Run(0.2f);
		Assert.True(first.gameObject.activeSelf);
		Assert.Equal(3f, first.transform.position.x);
		Assert.Null(timed.GetDeadBody(false));

		Run(5);
		Assert.Same(second, untimed.GetDeadBody(false));
	}

	[Fact]
	public void TheWoodchipperTakesABodyAndShowsTheWinScreen() {
		GameObject chipperObject = Place(2);
		chipperObject.AddComponent<Animator>();
		woodchipper chipper = chipperObject.AddComponent<woodchipper>();
		chipper.WinCanvas = chipperObject.AddComponent<Canvas>();
		chipper.WinCanvas.enabled = false;
		Engine.Frame(step);

		// Clicking with empty hands leaves the win canvas off.
		Engine.Click(chipperObject);
		Assert.False(chipper.WinCanvas.enabled);

		the_dead body = Carry(player);
		Engine.Click(chipperObject);
		Assert.Same(body, chipper.GetDeadBody(false));
		Assert.False(player.HasVisibleCorpse());
		Assert.True(chipper.WinCanvas.enabled);

		// Taking the body out empties the chipper, so it takes the next one.
		Assert.Same(body, chipper.GetDeadBody());
		the_dead second = Carry(player);
		Engine.Click(chipperObject);
		Assert.Same(second, chipper.GetDeadBody(false));
	}
}
