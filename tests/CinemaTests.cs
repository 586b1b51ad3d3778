using UnityEngine;
using Xunit;

// Real-time cinemas, the BLRealTimeCinemasLibrary trees played by RealTimeCinema.
public class CinemaTests : GameTest
{
	// Runs the game until `until` holds (at most `seconds`), tapping through the dialogs unless it waits for one.
	static void Watch(float seconds, System.Func<bool> until)
	{
		DialogController dialog = GlobalPointers.Instance.dialogController;
		// The condition is checked before every step, so a `until` that already holds costs no
		// step at all.
		for (float end = Time.realtimeSinceStartup + seconds; Time.realtimeSinceStartup < end && !until(); )
		{
			EngineLoop.Step();
			// Checked again after the step, so a dialog the caller waits for is seen rather than
			// tapped away.
			if (dialog && dialog.IsVisible && !until())
			{
				// The button is held for one step and then released, which gives the dialog one
				// tap per step.
				Input.SetMouseButton(0, true);
				EngineLoop.Step();
				Input.SetMouseButton(0, false);
			}
		}
	}

	// A level in free roam with its music, the player, the camera rig and a skybox; returns the state
	// in which the cinema is placed.
	static GameObject Level(out AudioSource music)
	{
		Scene.Load("Town_02_Main");
		Scene.PlayerWithCameras();
		new GameObject("Skybox").AddComponent<SkyboxController>();
		// An out parameter cannot be used inside a lambda, so the local copy is what the level's
		// setup captures.
		AudioSource levelMusic = music = new GameObject("Music").AddComponent<AudioSource>();
		music.gameObject.tag = "Music";
		music.clip = new AudioClip();
		music.loop = true;
		GameObject state = null;
		Scene.Level(LevelState.LEVEL.JERICO, l => {
			state = l.normalState = Scene.State(l, "Normal", "");
			state.GetComponent<StateParams>().showMissionOnStart = false;
			l.defaultLevelMusic = levelMusic;
		});
		return state;
	}

	// A cinema under the level's state, as the designer fills it for its tree: actors at their start marks in a
	// row, splines leading away from the row (spline i in front of actor i + 1), targets, cameras, long sounds
	// and one-line dialogs spoken by actor 0. Built inactive, for the test to finish.
	static RealTimeCinema Cinema(GameObject state, BLRealTimeCinemasLibrary.TreeType tree, int actors, int splines, int targets, int cameras, int sounds, int dialogs)
	{
		GameObject go = Scene.Child(state, "Cinema", Vector3.zero);
		// Components added to an inactive object wake only when it is activated, so RealTimeCinema
		// sees the arrays once they are filled.
		go.SetActive(false);
		RealTimeCinema cinema = go.AddComponent<RealTimeCinema>();
		cinema.cinema = tree;
		cinema.actors = new Actor[actors];
		cinema.actorStartingPositions = new Transform[actors];
		for (int i = 0; i < actors; i++)
		{
			// Actor i stands at (20 + i, 0, 20), away from its start mark (2i, 0, 2). The intro
			// test sees actor 1 moved to (2, 0, 2).
			cinema.actors[i] = Scene.Actor("Actor" + i, new Vector3(20 + i, 0, 20));
			cinema.actorStartingPositions[i] = Scene.Child(go, "Start" + i, new Vector3(2 * i, 0, 2)).transform;
		}
		cinema.paths = new CatmullRomSpline[splines];
		for (int i = 0; i < splines; i++)
		{
			GameObject path = Scene.Child(go, "Path" + i, Vector3.zero);
			cinema.paths[i] = path.AddComponent<CatmullRomSpline>();
			// Spline i runs from (2i + 2, 0, 4) to (2i + 2, 0, 7). Spline 0 ends at (2, 0, 7),
			// where the intro test expects actor 1.
			cinema.paths[i].controlPoints = new Transform[] {
				Scene.Child(path, "From", new Vector3(2 * i + 2, 0, 4)).transform,
				Scene.Child(path, "To", new Vector3(2 * i + 2, 0, 7)).transform
			};
		}
		cinema.targets = new Transform[targets];
		for (int i = 0; i < targets; i++)
			cinema.targets[i] = Scene.Child(go, "Target" + i, new Vector3(-8 + i, 1, 6)).transform;
		cinema.cameras = new GameObject[cameras];
		for (int i = 0; i < cameras; i++)
		{
			cinema.cameras[i] = Scene.Child(go, "Camera" + i, new Vector3(10 * i, 5, -5));
			// Every camera starts disabled, so an enabled one shows the cinema switched it on.
			cinema.cameras[i].AddComponent<Camera>().enabled = false;
		}
		cinema.audioClips = new AudioClip[sounds];
		for (int i = 0; i < sounds; i++)
		{
			cinema.audioClips[i] = new AudioClip();
			// Sixty-second clips are still playing when the tests check the audio.
			cinema.audioClips[i].length = 60;
		}
		cinema.dialogs = new Dialog[dialogs];
		for (int i = 0; i < dialogs; i++)
		{
			GameObject dialog = Scene.Child(go, "Dialog" + i, Vector3.zero);
			// The dialog is built inactive so that Dialog wakes with its file and actors set.
			dialog.SetActive(false);
			cinema.dialogs[i] = dialog.AddComponent<Dialog>();
			// The speaker name matches actorNames[0], and the controller shows it as "Actor0:".
			cinema.dialogs[i].dialogFile = new TextAsset("Actor0: Line " + i + ".");
			cinema.dialogs[i].actors = cinema.actors;
			cinema.dialogs[i].actorNames = new string[] { "Actor0" };
			dialog.SetActive(true);
		}
		cinema.lights = new Light[0];
		return cinema;
	}

	[Fact]
	public void TriggerPlaysTheIntroThenLoadsTheNextLevel()
	{
		AudioSource music;
		GameObject state = Level(out music);
		RealTimeCinema cinema = Cinema(state, BLRealTimeCinemasLibrary.TreeType.Cinematics_IntroCinematic, 2, 2, 2, 1, 1, 2);
		// Without play on start, the cinema's object is inactive after two seconds and waits for
		// the trigger.
		cinema.playOnStart = false;
		LoadLevelOnCinemaEnd next = cinema.gameObject.AddComponent<LoadLevelOnCinemaEnd>();
		next.levelToLoad = "Hideout";
		next.stateType = Mission.MISION_TYPE.Story;
		next.storyIndex = 1;
		cinema.gameObject.SetActive(true);
		GameObject trigger = new GameObject("CinemaTrigger");
		// The trigger is three units behind the player, so the move of (0, 0, -3) walks into it.
		trigger.transform.position = new Vector3(0, 1, -3);
		trigger.AddComponent<BoxCollider>().isTrigger = true;
		trigger.AddComponent<StartCinemaOnTriggerEnter>().cinema = cinema;
		Scene.Pointers();
		Run(2f);
		Assert.False(cinema.gameObject.activeSelf);
		// Actor 1 is the one that walks spline 0.
		Actor walker = cinema.actors[1];

		PlayerPointers.Instance.GetComponent<CharacterController>().Move(new Vector3(0, 0, -3));
		Run(0.2f);
		Assert.False(trigger.activeSelf);
		Assert.True(cinema.gameObject.activeSelf);
		// A condition that never holds runs the full time, tapping through any dialog.
		Watch(1.5f, () => false);
		Assert.True(walker.cinemaMode);
		Assert.Equal(new Vector3(2, 0, 2), walker.transform.position);
		Assert.False(GlobalPointers.Instance.playerHUD.healthProgressBar.renderer.enabled);
		Assert.True(cinema.cameras[0].GetComponent<Camera>().enabled);
		Assert.False(GlobalPointers.Instance.mainCameraCamera.enabled);
		Watch(1f, () => false);
		Assert.True(cinema.audio.isPlaying);
		Assert.False(music.isPlaying);

		DialogController dialog = GlobalPointers.Instance.dialogController;
		Watch(10f, () => dialog.IsVisible);
		Assert.Equal("Actor0:", dialog.characterNameLabel.Text);
		Assert.Equal(dialog.dialogPositionUpY, dialog.dialogTransform.localPosition.y);
		// Within 0.01 of (2, 0, 7), the end of spline 0.
		Assert.True(Vector3.Distance(new Vector3(2, 0, 7), walker.transform.position) < 0.01f);
		Watch(30f, () => Application.loadedLevelName == "Hideout");
		Assert.Equal(Mission.MISION_TYPE.Story, LevelState.Instance.nextLevelMission);
		Assert.Equal(1, LevelState.Instance.nextLevelStoryIndex);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A cinema playing on start: the level keeps its cameras off; the tree switches and moves cameras,
	// changes sounds and has actors shot dead; at the end the cameras, skybox, HUD, radar, music and
	// actors are back.
	[Fact]
	public void CinemaOnStartDirectsCamerasAndSoundThenRestoresTheLevel()
	{
		AudioSource music;
		GameObject state = Level(out music);
		RealTimeCinema cinema = Cinema(state, BLRealTimeCinemasLibrary.TreeType.Cinematics_BadGuysEntrance, 7, 6, 5, 2, 2, 2);
		cinema.gameObject.AddComponent<CrystalOnCinemaEnd>();
		cinema.fadeOnEnd = false;
		cinema.gameObject.SetActive(true);
		Scene.Pointers();
		Transform skybox = GlobalPointers.Instance.skyBox.transform;
		GameObject radar = GlobalPointers.Instance.gameUI.radarTargetsParent.gameObject;
		DialogController dialog = GlobalPointers.Instance.dialogController;

		Watch(2.5f, () => false);
		Assert.False(GlobalPointers.Instance.mainCameraCamera.enabled);
		Assert.False(radar.activeSelf);
		Assert.Same(cinema.audioClips[0], cinema.audio.clip);
		Watch(60f, () => dialog.IsVisible);
		Assert.True(cinema.actors[0].cinemaMode);
		Assert.True(cinema.actors[1].characterPointers.healthScript.IsDeath);
		Assert.True(cinema.actors[2].characterPointers.healthScript.IsDeath);
		Assert.False(cinema.cameras[0].activeSelf);
		Assert.True(cinema.cameras[1].GetComponent<Camera>().enabled);
		Assert.True(Vector3.Distance(cinema.targets[4].position, cinema.cameras[1].transform.position) < 0.01f);
		Assert.Equal(cinema.cameras[1].transform.rotation, skybox.rotation);
		Assert.Same(cinema.audioClips[1], cinema.audio.clip);
		Assert.True(cinema.audio.isPlaying);
		Assert.Equal(dialog.dialogPositionDownY, dialog.dialogTransform.localPosition.y);

		Watch(30f, () => !cinema.gameObject.activeSelf);
		// The extra half second lets the level's cameras, HUD, radar and music come back after the
		// object goes inactive.
		Run(0.5f);
		Assert.True(GlobalPointers.Instance.mainCameraCamera.enabled);
		Assert.Equal(GlobalPointers.Instance.mainCameraTransform.rotation, skybox.rotation);
		Assert.True(GlobalPointers.Instance.playerHUD.healthProgressBar.renderer.enabled);
		Assert.True(radar.activeSelf);
		Assert.True(music.isPlaying);
		Assert.False(cinema.actors[0].cinemaMode);
		Assert.False(cinema.actors[0].characterPointers.characterAnimation.cinemaMode);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A cinema with no cameras and an empty actor slot still plays: the actor walks and plays its clip by
	// number; at the end the lite version goes to its splash instead of the next level.
	[Fact]
	public void CinemaWithoutCamerasAndAnEmptySlotEndsAtTheLiteSplash()
	{
		AudioSource music;
		GameObject state = Level(out music);
		GameState.Instance.IsLiteVersion = true;
		// The cinema has one actor and one spline, and no targets, cameras, sounds or dialogs.
		RealTimeCinema cinema = Cinema(state, BLRealTimeCinemasLibrary.TreeType.Cinematics_TheMasacreAtJerico, 1, 1, 0, 0, 0, 0);
		Actor actor = cinema.actors[0];
		// The second slot is left null on purpose.
		cinema.actors = new Actor[] { actor, null };
		AnimationController animations = actor.characterPointers.animationController;
		// A single entry, so the clip is number 0.
		animations.animations = new AnimationController.Animations[] { new AnimationController.Animations() };
		animations.animations[0].animationClip = animations.animation.GetClip("Agoniza_01");
		LoadLevelOnCinemaEnd next = cinema.gameObject.AddComponent<LoadLevelOnCinemaEnd>();
		next.levelToLoad = "Jerico";
		next.liteVersionEnd = true;
		next.liteVersionEndSplash = "LiteVersionSplash";
		cinema.gameObject.SetActive(true);
		Scene.Pointers();

		Watch(20f, () => animations.animation.IsPlaying("Agoniza_01"));
		Assert.True(Vector3.Distance(new Vector3(2, 0, 7), actor.transform.position) < 0.01f);
		// Waits for any load, so the assert below sees which level came instead.
		Watch(10f, () => Application.loadedLevelName != "Town_02_Main");
		Assert.Equal("LiteVersionSplash", Application.loadedLevelName);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// What the designer's target does on "Explode" (here: counts it).
	class Explosive : MonoBehaviour
	{
		public int explosions;
		/// <summary>
		/// Private, and reached by its message name.
		/// </summary>
		void Explode() { explosions++; }
	}

	// A cinema turns its actors to their targets (the tree's look-at speed of 0 keeps theirs) and has a
	// target explode; in arcade mode a cinema that loads only in adventure keeps the level.
	[Fact]
	public void CinemaTurnsActorsAndBlowsUpATargetButStaysInArcade()
	{
		AudioSource music;
		GameObject state = Level(out music);
		GameState.Instance.arcadeMode = true;
		RealTimeCinema cinema = Cinema(state, BLRealTimeCinemasLibrary.TreeType.Cinematics_DeathOfWar, 2, 0, 3, 1, 1, 1);
		Explosive explosive = cinema.targets[2].gameObject.AddComponent<Explosive>();
		LoadLevelOnCinemaEnd next = cinema.gameObject.AddComponent<LoadLevelOnCinemaEnd>();
		next.levelToLoad = "War";
		next.loadOnArcadeMode = true;
		cinema.gameObject.SetActive(true);
		Scene.Pointers();

		Watch(30f, () => explosive.explosions > 0);
		Vector3 toTarget = (cinema.targets[1].position - cinema.actors[0].transform.position).normalized;
		// A dot product above 0.9 means within about 26 degrees of the target.
		Assert.True(Vector3.Dot(toTarget, cinema.actors[0].transform.forward) > 0.9f);
		Watch(15f, () => !cinema.gameObject.activeSelf);
		Run(2f);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
