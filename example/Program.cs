// Lays out one level as its scene would, with blank placeholders for the art, and plays it through
// the stand-in for the Unity engine. Every line printed is read back from the scripts' own state.
using System;
using System.Linq;
using UnityEngine;

// Frame length for every Run, so 20 frames make one second of game time.
const float step = 0.05f;

GameObject camera = Place(0);
// The tag lets GameObject.FindGameObjectWithTag("MainCamera") find this object.
camera.tag = "MainCamera";
level_state level = camera.AddComponent<level_state>();
playerCaught caught = camera.AddComponent<playerCaught>();
global scenes = camera.AddComponent<global>();
// The music is the camera's only AudioSource, the one level.StopMusic turns off at the end.
AudioSource music = camera.AddComponent<AudioSource>();
music.Play();

introAnimControl intro = Place(0).AddComponent<introAnimControl>();
intro.introAnimationGO = new GameObject();
// Instantiate copies the active flag, so the spawned animation starts inactive as well.
intro.introAnimationGO.SetActive(false);
intro.mainCanvas = intro.gameObject.AddComponent<Canvas>();
intro.mainCanvas.enabled = false;
intro.introStartDelay = 0.5f;
// The animation spawns 0.5 s in, and the menu canvas comes on a second after that.
intro.animationDuration = 1;

GameObject man = Place(0);
Animator manAnim = man.AddComponent<Animator>();
man.AddComponent<hide_thing>();
// Same components in the same order as SceneTest.Player.
move_man01 player = man.AddComponent<move_man01>();

// The first body lies one unit past where the first walk ends, and the second where the long walk
// ends, at x=30.
the_dead body = Place(3).AddComponent<the_dead>();
the_dead secondBody = Place(30).AddComponent<the_dead>();
// Both spots are 4 units from the player at x=2, inside a reach of under 5 units.
hide_thing spot = HidingSpot(6);
hide_thing timedSpot = HidingSpot(-2);
timedSpot.maxTimeObjectStored = 2;

GameObject chipperObject = Place(12);
chipperObject.AddComponent<Animator>();
woodchipper chipper = chipperObject.AddComponent<woodchipper>();
chipperObject.AddComponent<AudioSource>();
chipperObject.AddComponent<AudioSource>();
chipper.WinCanvas = chipperObject.AddComponent<Canvas>();
chipper.WinCanvas.enabled = false;

// This onlooker wanders near x=-30, well left of the player's route.
spotter onlooker = Place(-30).AddComponent<spotter>();
onlooker.aiType = (int)defs.AI_TYPE.COP;
onlooker.canArrest = false;

GameObject copObject = Place(70);
copObject.AddComponent<Animator>();
AudioSource radio = copObject.AddComponent<AudioSource>();
spotter cop = copObject.AddComponent<spotter>();
cop.canArrest = true;
// The long wait keeps this cop standing at x=70 until it sees a body.
cop.initialWait = 1000;

GameObject copCar = Place(100);
caught.copCar = copCar;
caught.player = man;
caught.speed = 2;

// Each new GameObject is appended at construction, so the count grows once the intro spawns and
// Last() is the animation.
int laidOut = Engine.Objects.Count;
Run(5, () => Engine.Objects.Count > laidOut);
GameObject animation = Engine.Objects.Last();
Console.WriteLine($"t={Time.time:0.00}: the intro spawns its animation");
Run(5, () => intro.mainCanvas.enabled);
Console.WriteLine($"t={Time.time:0.00}: the menu canvas is shown; animation still in the scene: {Engine.Objects.Contains(animation)}");

Engine.HoldKey("right", true);
// Two frames at 20 units a second take the player from 0 to x=2, one unit short of the body at
// x=3.
Run(0.1f);
Engine.HoldKey("right", false);
Console.WriteLine($"the player walks right to x={player.transform.position.x:0.0}, facing {player.transform.localScale.x}");

Engine.Click(body.gameObject);
Console.WriteLine($"picks up the body: carrying {player.HasVisibleCorpse()}, body in the scene {body.gameObject.activeSelf}");
Engine.Click(spot.gameObject);
Console.WriteLine($"hides it: the spot holds it {spot.GetDeadBody(false) == body}, carrying {player.HasVisibleCorpse()}");
Engine.Click(spot.gameObject);
Console.WriteLine($"takes it back: the spot holds it {spot.GetDeadBody(false) == body}, carrying {player.HasVisibleCorpse()}");
Engine.PressMouseButton(1);
// A pressed button lasts one frame only, so a single frame must run for the drop to be seen.
Run(step);
Console.WriteLine($"right click drops it at x={body.transform.position.x:0.0}, carrying {manAnim.GetBool("carrying_dead")}");

Engine.Click(body.gameObject);
Engine.Click(timedSpot.gameObject);
float hiddenAt = Time.time;
// The body stays hidden for about two seconds, then reappears at the spot's x=-2.
Run(5, () => body.gameObject.activeSelf);
Console.WriteLine($"the timed spot gives the body up after {Time.time - hiddenAt:0.00}s at x={body.transform.position.x:0.0}");

// The body at x=-2 is 4 units from the player at x=2. The 0.4 s walk then adds 8 units, ending at
// x=10, 2 from the chipper at 12.
Engine.Click(body.gameObject);
Engine.HoldKey("right", true);
Run(0.4f);
Engine.HoldKey("right", false);
Engine.Click(chipperObject);
Console.WriteLine($"at x={player.transform.position.x:0.0} the woodchipper takes the body {chipper.GetDeadBody(false) == body}; win canvas shown {chipper.WinCanvas.enabled}");

Engine.HoldKey("right", true);
// One second adds 20 units, so the player stands on the second body at x=30.
Run(1);
Engine.Click(secondBody.gameObject);
Console.WriteLine($"at x={player.transform.position.x:0.0} the player picks up the second body: carrying {player.HasVisibleCorpse()}");
// Keeps walking right, carrying, until the cop at x=70 sees the body and its radio starts.
Run(5, () => radio.isPlaying);
Engine.HoldKey("right", false);
Console.WriteLine($"at x={player.transform.position.x:0.0} the cop at x={cop.transform.position.x:0.0} sees the body; its radio plays");
// The cop runs to the player, who then loses input and drops the body where it stands.
Run(5, () => caught.caught);
Console.WriteLine($"the cop runs to x={cop.transform.position.x:0.0} and arrests: input {player.acceptInput}, body dropped at x={secondBody.transform.position.x:0.0} in the scene {secondBody.gameObject.activeSelf}, caught {caught.caught}");
float carFrom = copCar.transform.position.x;
Run(1);
Console.WriteLine($"the cop car drives from x={carFrom:0.0} to x={copCar.transform.position.x:0.0}");

level.StopMusic();
Console.WriteLine($"music playing: {music.isPlaying}");
scenes.ChangeScene(1);
Console.WriteLine($"ChangeScene(1) loads level {Application.loadedLevel}");
level.Restart();
Console.WriteLine($"Restart loads level {Application.loadedLevel}");

// Runs frames for the given seconds, or until the condition holds.
void Run(float seconds, Func<bool> until = null) {
	// Frames are counted by rounding seconds/step, so Run(0.1f) is 2 frames and Run(5) is 100. The
	// condition is checked before each frame: if it already holds, no frame runs, and if it never
	// holds, the loop just ends at the limit and the caller prints whatever state it finds.
	for (int frame = 0; frame < Math.Round(seconds / step) && (until == null || !until()); frame++) {
		Engine.Frame(step);
	}
}

GameObject Place(float x) {
	// A new GameObject joins the scene when it is built, so placing order is also the order Frame
	// runs scripts in.
	GameObject placed = new GameObject();
	placed.transform.position = new Vector3(x, 0, 0);
	return placed;
}

hide_thing HidingSpot(float x) {
	GameObject placed = Place(x);
	// Same components in the same order as SceneTest.HidingSpot, so the example and the tests lay
	// out spots alike.
	placed.AddComponent<Animator>();
	hide_thing holder = placed.AddComponent<hide_thing>();
	placed.AddComponent<AudioSource>();
	placed.AddComponent<AudioSource>();
	return holder;
}
