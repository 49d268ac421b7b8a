/*
 * Checks how a spotter moves while idle and when a cop arrests. Arrest lays out a player, a tagged
 * camera with playerCaught and a cop facing the player's side, as the level does, then lets each
 * test run frames.
 */
using UnityEngine;
using Xunit;

public class SpotterTests : SceneTest {

	[Fact]
	public void ACopWandersWithinTenUnitsAfterItsWait() {
		spotter onlooker = Place(0).AddComponent<spotter>();
		onlooker.aiType = (int)defs.AI_TYPE.COP;
		// After a one-second wait the cop picks a target. Until then desiredTarget stays at its
		// default.
		onlooker.initialWait = 1;
		Run(0.9f);
		Assert.Equal(default, onlooker.desiredTarget);
		Run(0.2f);
		Assert.NotEqual(default, onlooker.desiredTarget);
		Assert.InRange(onlooker.desiredTarget.x, -10f, 10f);
	}

	[Fact]
	public void APatrollingCopGoesBackToItsStartAndWalksToItsTarget() {
		spotter patrol = Place(0).AddComponent<spotter>();
		patrol.aiType = (int)defs.AI_TYPE.COP_WHO_PATROLS;
		patrol.desiredTarget = new Vector2(-10, 0);
		Run(0.5f);
		// After ten frames, 0.5 s, the patrol has covered ten steps of walkSpeed toward -10 and
		// faces left.
		Assert.Equal(-10 * step * patrol.walkSpeed, patrol.transform.position.x, 3);
		Assert.Equal(-1f, patrol.transform.localScale.x);
		while (patrol.wantToMove) {
			Engine.Frame(step);
		}
		// One frame after reaching -10 it is back at x=0 and one step toward -10 again, with the
		// target unchanged.
		Assert.Equal(-10f, patrol.transform.position.x);
		Engine.Frame(step);
		Assert.Equal(-step * patrol.walkSpeed, patrol.transform.position.x, 3);
		Assert.Equal(-10f, patrol.desiredTarget.x);
	}

	(move_man01, spotter, playerCaught) Arrest(float playerX, bool carrying) {
		move_man01 player = Player(playerX);
		GameObject camera = Place(0);
		camera.tag = "MainCamera";
		camera.AddComponent<level_state>();
		playerCaught caught = camera.AddComponent<playerCaught>();
		caught.copCar = Place(100);
		caught.player = player.gameObject;
		caught.speed = 2;
		GameObject copObject = Place(65);
		copObject.AddComponent<Animator>();
		copObject.AddComponent<AudioSource>();
		spotter cop = copObject.AddComponent<spotter>();
		cop.canArrest = true;
		// A wait of 1000 s keeps the cop at x=65 unless it sees a body, as the theory below
		// checks.
		cop.initialWait = 1000;
		if (carrying) {
			Carry(player);
		}
		return (player, cop, caught);
	}

	[Fact]
	public void ACopWhoSeesTheBodyArrestsAndTheCarComes() {
		(move_man01 player, spotter cop, playerCaught caught) = Arrest(55, true);
		// The cop is 10 units from a player carrying a body, and its radio plays on the very first
		// frame.
		Engine.Frame(step);
		Assert.True(cop.GetComponent<AudioSource>().isPlaying);
		Run(2);
		// The cop ends at the player's x, and the body is dropped there too.
		Assert.Equal(55f, cop.transform.position.x);
		Assert.False(player.acceptInput);
		Assert.False(player.HasVisibleCorpse());
		the_dead body = Object.FindObjectsOfType<the_dead>()[0];
		Assert.Equal(55f, body.transform.position.x);
		Assert.True(caught.caught);

		Run(0.5f);
		// Half a second later the car has left x=100 but has not passed the player.
		Assert.InRange(caught.copCar.transform.position.x, 55.5f, 99f);
	}

	/// <summary>
	/// Each case must leave the cop silent and in place and the player free: no body, 16 units
	/// away, or on the far side of the cop.
	/// </summary>
	[Theory]
	[InlineData(55, false)] // carrying nothing
	[InlineData(49, true)] // out of range
	[InlineData(75, true)] // behind the cop
	public void ACopChasesNobodyItCannotSeeCarrying(float playerX, bool carrying) {
		(move_man01 player, spotter cop, playerCaught caught) = Arrest(playerX, carrying);
		Run(3);
		Assert.False(cop.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(65f, cop.transform.position.x);
		Assert.True(player.acceptInput);
		Assert.False(caught.caught);
	}
}
