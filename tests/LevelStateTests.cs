using System;
using System.IO;
using UnityEngine;
using Xunit;

// The level state machine picks the live state the menus chose, and the small reaction scripts
// that the level's events (StateSetup, triggers, wave ends, mission complete, dialog end, actor arrival,
// bomb disarmed, cinema end) drive.
public class LevelStateTests : GameTest
{
	// The level starts in the story state LevelState names: that state comes alive with its inactive
	// children, the other states go off, and its music replaces the level's.
	[Fact]
	public void LevelStartsInTheChosenStoryState()
	{
		// Each test loads the scene first, then builds the player and level it needs inside it.
		Scene.Load("Town_02_Main");
		Scene.PlayerWithCameras();
		// The menus' choice is set before the level is built, and the assertions below show that
		// the level starts in it.
		LevelState.Instance.nextLevelMission = Mission.MISION_TYPE.Story;
		// Index 1 picks story[1], the slot whose StateParams are filled in below.
		LevelState.Instance.nextLevelStoryIndex = 1;
		GameObject[] story = new GameObject[3];
		GameObject bandits = null;
		AudioSource stateMusic = null;
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => {
			l.normalState = Scene.State(l, "Normal", "");
			for (int i = 0; i < story.Length; i++)
				story[i] = Scene.State(l, "Story" + i, "");
			l.storyStates = story;
			l.defaultLevelMusic = Music(l.gameObject, "LevelMusic");
			l.defaultLevelMusic.Play();
			StateParams chosen = story[1].GetComponent<StateParams>();
			chosen.showMissionOnStart = false;
			// The state brings its own music, so the level's default music has to stop (asserted
			// below).
			chosen.playDefaultMusic = false;
			stateMusic = chosen.stateMusic = Music(story[1], "StateMusic");
			// The chosen state starts inactive, so its coming alive shows that the level switched
			// it on.
			story[1].SetActive(false);
			bandits = Scene.Child(story[1], "Bandits", Vector3.zero);
			// Bandits is off as well, showing that an inactive child comes alive with its state.
			bandits.SetActive(false);
		});
		// One second gives the level time to start and apply the chosen state.
		Run(1f);

		Assert.Equal(Mission.MISION_TYPE.Story, level.currentState);
		Assert.True(story[1].active && bandits.active);
		Assert.False(story[0].active || story[2].active || level.normalState.active);
		Assert.True(stateMusic.isPlaying);
		Assert.False(level.defaultLevelMusic.isPlaying);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A state the level does not define is logged as an error (the others still go off), and empty story
	// slots are passed over.
	[Fact]
	public void UndefinedStatesAreLoggedAndEmptySlotsSkipped()
	{
		Scene.Load("Town_02_Main");
		Scene.PlayerWithCameras();
		GameObject story = null;
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => {
			l.normalState = Scene.State(l, "Normal", "");
			story = Scene.State(l, "Story1", "");
			// Slot 0 is empty and must be passed over; index 4 lies past the two slots.
			l.storyStates = new GameObject[] { null, story };
		});
		Run(0.5f);

		// Nothing is thrown for the missing index; the error only reaches the console, which Log
		// captures.
		string log = Log(() => level.SetState(Mission.MISION_TYPE.Story, 4, 0, 0));
		Assert.Contains("story level state at index = 4 not defined", log);
		// Neither the defined story state nor Normal stays on after the failed switch.
		Assert.False(story.active || level.normalState.active);
		// The level sets no survival state at all.
		Assert.Contains("survival level state not defined", Log(() => level.SetState(Mission.MISION_TYPE.Survival)));
		Run(0.5f);
		Assert.Empty(EngineLoop.Exceptions);
	}

	/// <summary>
	/// Runs `action` with Console.Out sent to a buffer and returns what it wrote.
	/// </summary>
	static string Log(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}

	// The reactions in a state answer its StateSetup: an object toggled, a message sent, a wagon and the player
	// snapped to their markers, a title shown; then SetLevelStateOnStateSetup moves on to the next state.
	[Fact]
	public void StateSetupReactionsRunWhenTheirStateStarts()
	{
		Scene.Load("Town_02_Main");
		PlayerPointers player = Scene.PlayerWithCameras();
		GameObject barricade = new GameObject("Barricade");
		GameObject wagon = new GameObject("Wagon");
		GameObject bomb = new GameObject("Bomb");
		bomb.AddComponent<Bomb>();
		GameObject story = null;
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => {
			l.normalState = Scene.State(l, "Normal", "");
			story = Scene.State(l, "Story0", "");
			l.storyStates = new[] { story };
		});
		// The scene's objects wake with the level already there (its state setup comes a frame later)
		GameObject normal = level.normalState;
		// The barricade is expected off once the state is set up.
		Add<ToggleOnStateSetup>(normal, Vector3.zero, r => { r.objectToToggle = barricade; r.startActive = true; r.toggleRoot = true; });
		// StartTimer on the Bomb shows the HUD timer, checked through its minutes text.
		Add<SendMessageOnStateSetup>(normal, Vector3.zero, r => { r.reciever = bomb; r.message = "StartTimer"; });
		Add<PositionOnLevelStateSetup>(normal, new Vector3(5, 0, 5), r => r.transformToPosition = wagon.transform);
		// The player is put at this reaction's own position; the camera follows with an offset of
		// (0, 20, -12), so (-6, 0, 3) puts it at (-6, 20, -9).
		Add<PositionPlayerOnStateSetup>(normal, new Vector3(-6, 0, 3), null);
		Add<ShowFullScreenMessageOnStateSetup>(normal, Vector3.zero, r => r.messageText = "Chapter 1");
		// With a 1 s delay, the level is still Normal at 0.5 s and in Story after another second.
		Add<SetLevelStateOnStateSetup>(normal, Vector3.zero, r => { r.state = Mission.MISION_TYPE.Story; r.delay = 1; });
		Run(0.5f);

		Assert.False(barricade.active);
		Assert.False(GlobalPointers.Instance.playerHUD.hudTimer.minText.IsHidden());
		Assert.Equal(new Vector3(5, 0, 5), wagon.transform.position);
		Assert.Equal(new Vector3(-6, 0, 3), player.transform.position);
		Assert.Equal(new Vector3(-6, 20, -9), GlobalPointers.Instance.mainCamera.transform.position);
		Assert.Equal("Chapter 1", GlobalPointers.Instance.gameUI.fullscreenMessage.centerMessage.Text);
		// At 0.5 s the 1 s delay has not run out yet.
		Assert.Equal(Mission.MISION_TYPE.Normal, level.currentState);
		Run(1f);
		Assert.Equal(Mission.MISION_TYPE.Story, level.currentState);
		Assert.True(story.active);
		Assert.False(level.normalState.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Toggles driven by play: the player walks through a trigger (which then turns itself off) and out of the
	// exit (the objective's MissionComplete), an actor sent off on StateSetup reaches its mark, and the player
	// disarms a bomb with its interaction button.
	[Fact]
	public void TogglesAnswerTriggersMissionCompleteActorArrivalAndBombDisarmed()
	{
		Scene.Load("Town_02_Main");
		PlayerPointers player = Scene.PlayerWithCameras();
		GameObject gate = new GameObject("Gate"), stage = new GameObject("Stage"), bridge = new GameObject("Bridge"), door = new GameObject("Door");
		Actor sheriff = Scene.Actor("Sheriff", new Vector3(-10, 0, 0));
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		GameObject normal = level.normalState;
		ToggleOnTrigger trigger = Add<ToggleOnTrigger>(normal, new Vector3(0, 0, 10), r => {
			r.objectToToggle = gate;
			r.toggleRoot = true;
			// The trigger sits at (0, 0, 10), where the player is moved below.
			r.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		});
		Add<ToggleOnMissionComplete>(normal, new Vector3(10, 0, 0), r => {
			r.objectToToggle = stage;
			r.startActive = true;
			// With a 1 s delay, the stage is still on 0.5 s after the exit is reached and off a
			// second later.
			r.delay = 1;
			// The exit on the same object reports MissionComplete when the player walks into its
			// collider.
			r.gameObject.AddComponent<CazaRecompensaExit>();
			r.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		});
		ToggleOnActorDestinationReached arrival = Add<ToggleOnActorDestinationReached>(normal, Vector3.zero, r => r.objectToToggle = bridge);
		Add<SetActorOnEvent>(normal, Vector3.zero, r => {
			r.actor = sheriff;
			r.moveActor = true;
			// The mark is 3 units from where the sheriff stands, at (-10, 0, 0).
			r.destination = Scene.Child(normal, "Mark", new Vector3(-10, 0, 3)).transform;
			// Reaching the mark is reported to the arrival toggle's object, which switches on the
			// bridge.
			r.destinationReachedObjectListener = arrival.gameObject;
		});
		UIButton disarm = null;
		Add<ToggleOnBombDissabled>(normal, new Vector3(0, 0, -10), r => {
			r.objectToToggle = door;
			r.startActive = true;
			r.toggleRoot = true;
			r.gameObject.AddComponent<Bomb>();
			disarm = Scene.Child(r.gameObject, "DisarmButton", Vector3.up).AddComponent<UIButton>();
			// The interaction controller's talk button is the disarm button tapped at the end.
			r.gameObject.AddComponent<InteractiveButtonController>().talkButton = disarm;
		});
		Run(0.5f);
		// Before any event, toggles without startActive leave their objects off, and those with it
		// leave them on.
		Assert.False(gate.active || bridge.active);
		Assert.True(stage.active && door.active);

		player.transform.position = new Vector3(0, 0, 10);
		Run(0.2f);
		Assert.True(gate.active);
		// The trigger switches itself off after firing, so it can fire only once.
		Assert.False(trigger.gameObject.active);

		player.transform.position = new Vector3(10, 0, 0);
		Run(0.5f);
		Assert.True(stage.active);
		Run(1f);
		Assert.False(stage.active);

		Assert.True(bridge.active);
		Assert.True(sheriff.transform.position == new Vector3(-10, 0, 3));

		Scene.Tap(disarm);
		Assert.False(door.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// At the end of a dialog (DialogOver from the dialog controller) the reactions on its object run: an object
	// toggled, a message sent, a trigger switched on.
	[Fact]
	public void DialogEndReactionsRunWhenTheDialogIsOver()
	{
		Scene.Load("Town_02_Main");
		PlayerPointers player = Scene.PlayerWithCameras();
		GameObject poster = new GameObject("Poster"), bomb = new GameObject("Bomb"), exit = new GameObject("ExitTrigger");
		bomb.AddComponent<Bomb>();
		// The exit starts off; only the dialog's end switches it on.
		exit.SetActive(false);
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		Dialog dialog = Add<Dialog>(level.normalState, Vector3.zero, d => {
			d.dialogFile = new TextAsset("Sheriff: Go get him, Kid.");
			ToggleOnDialogEnd toggle = d.gameObject.AddComponent<ToggleOnDialogEnd>();
			toggle.objectToToggle = poster;
			toggle.toggleRoot = true;
			SendMessageOnDialogEnd message = d.gameObject.AddComponent<SendMessageOnDialogEnd>();
			message.reciever = bomb;
			message.message = "StartTimer";
			d.gameObject.AddComponent<ActivateTriggerOnDialogEnd>().triggerToActivate = exit;
		});
		Add<StartDialogOnTrigger>(level.normalState, new Vector3(0, 0, 6), t => {
			t.dialogToLaunch = dialog;
			t.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		});
		Run(0.5f);
		player.transform.position = new Vector3(0, 0, 6);
		Run(0.5f);
		// After the first tap the dialog is still running, so none of the end reactions have run.
		Scene.TapScreen();
		Assert.False(poster.active || exit.active);

		// The second tap ends the dialog, and DialogOver runs all three reactions.
		Scene.TapScreen();
		Assert.True(poster.active && exit.active);
		Assert.False(GlobalPointers.Instance.playerHUD.hudTimer.minText.IsHidden());
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A cinema in the state plays its tree (a wait, then the scene's end); its CinemaFinished moves the level
	// to the state ChangeLevelStateOnCinemaEnd names.
	[Fact]
	public void CinemaEndChangesTheState()
	{
		Scene.Load("Town_02_Main");
		Scene.PlayerWithCameras();
		new GameObject("Skybox").AddComponent<SkyboxController>();
		GameObject story = null;
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => {
			l.normalState = Scene.State(l, "Normal", "");
			story = Scene.State(l, "Story0", "");
			l.storyStates = new[] { story };
		});
		Scene.Pointers();
		Add<RealTimeCinema>(level.normalState, Vector3.zero, c => {
			c.cinema = BLRealTimeCinemasLibrary.TreeType.Cinematics_LouisGameOver;
			// With no fades, the state changes on the tree's own timing alone.
			c.fadeOnBegin = c.fadeOnEnd = false;
			ChangeLevelStateOnCinemaEnd change = c.gameObject.AddComponent<ChangeLevelStateOnCinemaEnd>();
			change.state = Mission.MISION_TYPE.Story;
		});
		// The tree has not finished at 5 s but has by 8 s.
		Run(5f);
		Assert.Equal(Mission.MISION_TYPE.Normal, level.currentState);
		Run(3f);
		Assert.Equal(Mission.MISION_TYPE.Story, level.currentState);
		Assert.True(story.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A reaction on its own object under `parent`, its fields set before it wakes.
	static T Add<T>(GameObject parent, Vector3 position, Action<T> set) where T : MonoBehaviour
	{
		// The object is inactive while the component is added, so Unity runs its Awake and
		// OnEnable only on activation, after `set` has filled its fields.
		GameObject go = Scene.Child(parent, typeof(T).Name, position);
		go.SetActive(false);
		T reaction = go.AddComponent<T>();
		// `set` may be null when the defaults are enough.
		if (set != null) set(reaction);
		go.SetActive(true);
		return reaction;
	}

	/// <summary>
	/// A looping source on its own child, with the clip loaded from Resources under
	/// Music/&lt;name&gt;.
	/// </summary>
	static AudioSource Music(GameObject parent, string name)
	{
		AudioSource music = Scene.Child(parent, name, Vector3.zero).AddComponent<AudioSource>();
		music.clip = (AudioClip)Resources.Load("Music/" + name, typeof(AudioClip));
		music.loop = true;
		return music;
	}
}
