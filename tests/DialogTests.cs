/*
 * Builds Town_02_Main with the player and camera rig and a Jerico level in free roam. Dialog
 * objects are then started through a trigger collider, a talk button, the end of the enemy waves
 * or an actor reaching its destination. Screen taps step the DialogController through the lines,
 * and the tests check its name and line labels, the HUD health bar, the speaker's face camera, the
 * render layer of the speaker's model and the objects toggled when the dialog ends.
 */
using UnityEngine;
using Xunit;

// NPC dialogs.
public class DialogTests : GameTest
{
	// A level in free roam with the player at the origin and the camera rig following him.
	static PlayerPointers Level()
	{
		Scene.Load("Town_02_Main");
		PlayerPointers player = Scene.PlayerWithCameras();
		Scene.Level(LevelState.LEVEL.JERICO, l => {
			l.normalState = Scene.State(l, "Normal", "");
			l.normalState.GetComponent<StateParams>().showMissionOnStart = false;
		});
		Scene.Pointers();
		return player;
	}

	// A dialog with its file and its one actor, built inactive so that its reactions see their fields.
	static Dialog NewDialog(string text, CowboyActor actor, string actorName)
	{
		GameObject go = new GameObject("Dialog");
		go.SetActive(false);
		Dialog dialog = go.AddComponent<Dialog>();
		// Each line of the file is "Name: text", and the controller shows "Name:" in its name
		// label and the text in the line label.
		dialog.dialogFile = new TextAsset(text);
		dialog.actors = new Actor[] { actor };
		dialog.actorNames = new string[] { actorName };
		dialog.actor = actor.transform;
		return dialog;
	}

	/// <summary>
	/// Returns the text the line label currently shows.
	/// </summary>
	static string Line(DialogController controller) { return controller.lineLabel.GetComponent<SpriteText>().Text; }

	[Fact]
	public void TriggerPlaysTheLinesThenDialogOver()
	{
		PlayerPointers player = Level();
		CowboyActor sheriff = Scene.Actor("Sheriff", new Vector3(0, 0, 6));
		Dialog dialog = NewDialog("Sheriff: Welcome to Jerico, Kid.\nKid: Thanks.", sheriff, "Sheriff");
		GameObject gate = new GameObject("Gate");
		ToggleOnDialogEnd toggle = dialog.gameObject.AddComponent<ToggleOnDialogEnd>();
		toggle.objectToToggle = gate;
		toggle.toggleRoot = true;
		// With startActive the gate stays on while the dialog runs and is switched off once it
		// ends.
		toggle.startActive = true;
		dialog.gameObject.SetActive(true);
		GameObject trigger = new GameObject("DialogTrigger");
		// The trigger sits 3 units ahead of the player, so the 3-unit Move at 604 walks him into
		// it, and disableTrigger switches the trigger off.
		trigger.transform.position = new Vector3(0, 1, 3);
		trigger.AddComponent<BoxCollider>().isTrigger = true;
		StartDialogOnTrigger start = trigger.AddComponent<StartDialogOnTrigger>();
		start.dialogToLaunch = dialog;
		start.disableTrigger = true;
		Run(1f);
		DialogController controller = GlobalPointers.Instance.dialogController;
		Renderer healthBar = GlobalPointers.Instance.playerHUD.healthProgressBar.renderer;
		Camera faceCamera = sheriff.characterPointers.faceCamera;

		player.GetComponent<CharacterController>().Move(new Vector3(0, 0, 3));
		Run(0.5f);
		Assert.False(trigger.activeSelf);
		Assert.True(controller.IsVisible);
		Assert.Equal("Sheriff:", controller.characterNameLabel.Text);
		// The line is only partly shown at first. One tap completes it, the next tap moves on to
		// the Kid's line, a third completes that, and a fourth closes the dialog.
		Assert.Equal("Welcome to", Line(controller));
		Assert.False(healthBar.enabled);
		Assert.True(faceCamera.enabled);
		Assert.Same(controller.realtimeFaceRenderTexture, faceCamera.targetTexture);
		// While the speaker talks, his model moves to the FaceDialog layer and his face camera
		// renders into the controller's texture; both are undone when the dialog closes.
		Assert.Equal(LayerMask.NameToLayer("FaceDialog"), sheriff.characterPointers.characterRenderer.gameObject.layer);
		Assert.True(sheriff.characterPointers.animationController.animation.IsPlaying("Cowboy_Hablando"));
		// The sheriff at z 6 turns to face -z, toward the player at about z 3.
		Assert.Equal(-1f, sheriff.transform.forward.z, 3);

		Scene.TapScreen();
		Assert.Equal("Welcome to Jerico, Kid.", Line(controller));
		Scene.TapScreen();
		Assert.Equal("Kid:", controller.characterNameLabel.Text);
		Scene.TapScreen();
		Assert.Equal("Thanks.", Line(controller));
		Assert.True(gate.activeSelf);
		Scene.TapScreen();
		Run(0.5f);
		Assert.False(controller.IsVisible);
		Assert.False(gate.activeSelf);
		Assert.True(healthBar.enabled);
		Assert.False(faceCamera.enabled);
		Assert.Equal(LayerMask.NameToLayer("CharacterModel"), sheriff.characterPointers.characterRenderer.gameObject.layer);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The NPC's talk button (its icon loaded beside it): blocked while the menu is open; a tap talks and
	// hides it, the other talk buttons are off and a second start is ignored until the dialog ends.
	[Fact]
	public void TalkButtonStartsTheDialogOnlyWhenFree()
	{
		Level();
		CowboyActor sheriff = Scene.Actor("Sheriff", new Vector3(0, 0, 6));
		Dialog dialog = NewDialog("Sheriff: Howdy.", sheriff, "Sheriff");
		dialog.gameObject.SetActive(true);
		UIButton talk = TalkButton(sheriff.gameObject, dialog);
		UIButton otherTalk = TalkButton(Scene.Actor("Louis", new Vector3(4, 0, 6)).gameObject, dialog);
		Run(0.5f);
		Assert.NotNull(talk.transform.Find("TalkIcon(Clone)"));
		DialogController controller = GlobalPointers.Instance.dialogController;
		MenuController menu = GlobalPointers.Instance.menuController;

		// The map toggle opens the menu, and a talk tap made while it is open is ignored; the
		// second toggle closes the menu again.
		Scene.Tap(menu.mapToggle);
		Scene.Tap(talk);
		Assert.False(controller.IsVisible);
		Scene.Tap(menu.mapToggle);

		Scene.Tap(talk);
		Assert.True(controller.IsVisible);
		Assert.False(talk.gameObject.activeSelf);
		Assert.False(otherTalk.controlIsEnabled);
		Run(2f);
		controller.StartDialog();
		Assert.Equal("Howdy.", Line(controller));
		// A single tap closes the one-line dialog, since its line is already shown in full after
		// the 2 s wait.
		Scene.TapScreen();
		Assert.False(controller.IsVisible);
		Assert.True(otherTalk.controlIsEnabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A talk button over a character, as the designer sets one: the button, its dialog and its icon.
	static UIButton TalkButton(GameObject character, Dialog dialog)
	{
		GameObject go = Scene.Child(character, "TalkButton", new Vector3(0, 2.5f, 0));
		go.SetActive(false);
		go.AddComponent<MeshRenderer>();
		UIButton button = go.AddComponent<UIButton>();
		go.AddComponent<InteractiveButtonController>().talkButton = button;
		StartDialogOnInteraction interaction = go.AddComponent<StartDialogOnInteraction>();
		interaction.dialogToLaunch = dialog;
		interaction.buttonObject = go;
		// The icon prefab is instantiated as a child of the button, which is why Unity's "(Clone)"
		// suffix appears in the lookup.
		go.AddComponent<LoadInteractiveIcon>().interactiveIcon = Prefab.Create("TalkIcon", icon => icon.AddComponent<MeshRenderer>());
		go.SetActive(true);
		return button;
	}

	// The end of the waves (after a delay) and an actor's arrival start dialogs too.
	[Fact]
	public void WavesEndAndArrivalStartDialogs()
	{
		Level();
		CowboyActor sheriff = Scene.Actor("Sheriff", new Vector3(0, 0, 6));
		Dialog dialog = NewDialog("Sheriff: They are gone.", sheriff, "Sheriff");
		StartDialogOnWaveDone waveDone = dialog.gameObject.AddComponent<StartDialogOnWaveDone>();
		waveDone.dialogToLaunch = dialog;
		// With the 1 s delay the dialog is still hidden 0.5 s after the waves end and is showing
		// 1.5 s after.
		waveDone.delay = 1f;
		dialog.gameObject.AddComponent<StartDialogOnDestinationReached>().dialogToLaunch = dialog;
		dialog.gameObject.SetActive(true);
		Run(0.5f);
		DialogController controller = GlobalPointers.Instance.dialogController;

		dialog.SendMessage("EnemyWavesEnd");
		Run(0.5f);
		Assert.False(controller.IsVisible);
		Run(1f);
		Assert.True(controller.IsVisible);
		Scene.TapScreen();
		Scene.TapScreen();
		Assert.False(controller.IsVisible);

		// The sheriff walks from z 6 to z 2 and reports his arrival to the dialog's object, which
		// starts the dialog once he gets there, within 2.5 s.
		sheriff.MoveToDestination(new Vector3(0, 0, 2), dialog.gameObject);
		Run(0.5f);
		Assert.False(controller.IsVisible);
		Run(2f);
		Assert.True(controller.IsVisible);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
