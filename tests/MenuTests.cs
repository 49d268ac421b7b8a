/*
 * Checks the intro's timing frame by frame and checks that the level and scene buttons set
 * Application.loadedLevel and stop the camera's music.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	[Fact]
	public void TheIntroSpawnsItsAnimationOnceThenShowsTheMenu() {
		introAnimControl intro = Place(0).AddComponent<introAnimControl>();
		intro.introAnimationGO = new GameObject();
		intro.mainCanvas = intro.gameObject.AddComponent<Canvas>();
		intro.mainCanvas.enabled = false;
		intro.introStartDelay = 0.5f;
		intro.animationDuration = 1;
		int laidOut = Engine.Objects.Count;

		// With a 0.5 s delay, nine frames spawn nothing and the tenth does. New objects are
		// appended, so Objects[laidOut] is the spawned one. It lasts a further second: still there
		// at 1.45 s, gone at 1.55 s with the canvas on.
		Run(0.45f);
		Assert.Equal(laidOut, Engine.Objects.Count);
		Run(0.1f);
		Assert.Equal(laidOut + 1, Engine.Objects.Count);
		GameObject animation = Engine.Objects[laidOut];
		Run(0.9f);
		Assert.Equal(laidOut + 1, Engine.Objects.Count);
		Assert.False(intro.mainCanvas.enabled);
		Run(0.1f);
		Assert.True(intro.mainCanvas.enabled);
		Assert.DoesNotContain(animation, Engine.Objects);
	}

	[Fact]
	public void ButtonsLoadLevelsAndStopTheMusic() {
		GameObject camera = Place(0);
		level_state level = camera.AddComponent<level_state>();
		AudioSource music = camera.AddComponent<AudioSource>();
		music.Play();
		camera.AddComponent<global>().ChangeScene(1);
		Assert.Equal(1, Application.loadedLevel);
		level.Restart();
		Assert.Equal(0, Application.loadedLevel);
		level.StopMusic();
		Assert.False(music.isPlaying);
	}
}
