using UnityEngine;
using Xunit;

// The main menu scene (MainMenuTown): the hub's camera moves between Adventure, Quick play and
// Options with their titles, the social links and Crystal, and starting or continuing the adventure
// (difficulty, New Game+). The scene is built as the designer wired it; the player presses its EZ buttons.
public class MainMenuTests : GameTest
{
	// The idle camera turns slowly around the town; Adventure stops it, brings in the Adventure title and
	// moves the camera to the adventure view, where the close-up rendering starts; Back returns the camera to
	// the game modes view, where it turns again with the normal rendering.
	[Fact]
	public void AdventureButtonMovesTheCameraToTheAdventureView()
	{
		Menu menu = LoadMainMenu();
		MainMenuTown town = menu.town;
		Quaternion start = town.cameraRotationPivot.rotation;
		// One second of idle turning.
		Run(1f);
		float turned = Quaternion.Angle(start, town.cameraRotationPivot.rotation);
		// The pivot must have turned at least a degree, and no further than its 20 degree range
		// plus a degree of slack.
		Assert.InRange(turned, 1f, town.rotationRange + 1f);

		Scene.Tap(menu.adventure);
		Assert.True(Shown(town.adventureTitle));
		// 1.2 s is allowed for each camera move between views throughout these tests.
		Run(1.2f);
		AssertNear(town.quickPlayCameraRef.localPosition, town.main3DCamera.transform.localPosition);
		// The field is compared through its int value, the type of cullingMask.
		Assert.Equal((int)town.closeupCameraMaskNPC, town.main3DCamera.cullingMask);
		Assert.True(town.npcCamera.enabled);
		Quaternion stopped = town.cameraRotationPivot.rotation;
		Run(0.5f);
		// The idle turning has stopped in the adventure view.
		Assert.Equal(stopped, town.cameraRotationPivot.rotation);

		Scene.Tap(menu.backFromAdventure);
		Run(1.2f);
		AssertNear(town.gameModeCameraRef.localPosition, town.main3DCamera.transform.localPosition);
		Assert.False(Shown(town.adventureTitle));
		Assert.Equal((int)town.closeupCameraMaskAll, town.main3DCamera.cullingMask);
		Assert.False(town.npcCamera.enabled);
		Run(0.5f);
		// The turning starts again back on the game modes view.
		Assert.NotEqual(stopped, town.cameraRotationPivot.rotation);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Quick play records that the player saw the mode, and (its levels played before) shows the survival
	// alert until survival has been opened; survival and bounties bring in their titles and lists and record
	// that they were seen; Back disables the list again.
	[Fact]
	public void QuickPlayModesRecordThatTheyWereSeen()
	{
		// Both survival levels have been played, so opening quick play shows the survival alert.
		PlayerPrefs.SetInt("SuvivalLevelPlayed_FORT", 1);
		PlayerPrefs.SetInt("SuvivalLevelPlayed_TRAIN", 1);
		PlayerPrefs.SetInt("UnlockedBountyID0", 1);
		Menu menu = LoadMainMenu();
		MainMenuTown town = menu.town;
		Run(0.2f);
		Scene.Tap(menu.quickPlay);
		// The key is written when the button is pressed.
		Assert.Equal(1, PlayerPrefs.GetInt("QuickplayUnlocked"));
		Assert.True(Shown(town.quickplayTitle));
		Assert.False(town.survivalAlert.IsHidden());

		Scene.Tap(menu.survival);
		Assert.Equal(1, PlayerPrefs.GetInt("SurvivalUnlocked"));
		Assert.True(Shown(town.quickplaySurvivalTitle));
		Assert.True(town.survivalQuickplayList.controlIsEnabled);
		Run(1.2f);
		AssertNear(town.quickPlaySurvivalCameraRef.localPosition, town.main3DCamera.transform.localPosition);
		Assert.True(town.listCamera.enabled);
		Scene.Tap(menu.backFromQuickPlayMode);
		Run(1.2f);
		Assert.False(town.survivalQuickplayList.controlIsEnabled);
		Assert.False(Shown(town.quickplaySurvivalTitle));
		Scene.Tap(menu.quickPlay);
		// Once survival has been opened, the alert stays hidden.
		Assert.True(town.survivalAlert.IsHidden());

		Scene.Tap(menu.bounties);
		Assert.Equal(1, PlayerPrefs.GetInt("BountiesUnlocked"));
		Assert.True(Shown(town.quickplayTimeTitle));
		Assert.True(town.timedQuickPLayList.controlIsEnabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Options moves the camera to the options view with its title; a release build lists the option
	// pages without the debug page (the scene holds no options controller: it is skipped).
	[Fact]
	public void OptionsShowTheOptionPagesWithoutTheDebugPage()
	{
		Menu menu = LoadMainMenu();
		MainMenuTown town = menu.town;
		Run(0.2f);
		// A release build lists exactly the two option pages.
		Assert.Equal(town.optionPages.Length, town.optionsList.Count);
		// The debug page is neither of the two listed items.
		Assert.DoesNotContain(town.debugOptions, new[] { town.optionsList.GetItem(0), town.optionsList.GetItem(1) });
		Assert.True(town.optionsList.touchScroll);

		Scene.Tap(menu.options);
		Run(1.2f);
		Assert.True(Shown(town.optionsTitle));
		AssertNear(town.optionsCameraRef.localPosition, town.main3DCamera.transform.localPosition);
		Scene.Tap(menu.backFromOptions);
		Run(1.2f);
		Assert.False(Shown(town.optionsTitle));
		AssertNear(town.gameModeCameraRef.localPosition, town.main3DCamera.transform.localPosition);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A development build adds the debug page after the option pages.
	[Fact]
	public void DevelopmentBuildListsTheDebugPage()
	{
		// This variable marks the build as a development build for the menu.
		System.Environment.SetEnvironmentVariable("THEKID_DEBUG_BUILD", "1");
		MainMenuTown town = LoadMainMenu().town;
		Run(0.2f);
		Assert.Equal(town.optionPages.Length + 1, town.optionsList.Count);
		// The debug page comes at index 2, right after the two option pages.
		Assert.Same(town.debugOptions, town.optionsList.GetItem(town.optionPages.Length));
	}

	// The full iPhone build shows Crystal, which its button opens and closes; the social buttons open
	// their pages (and close Crystal).
	[Fact]
	public void SocialButtonsOpenTheirPagesAndCrystalToggles()
	{
		Menu menu = LoadMainMenu();
		Run(0.2f);
		// The full build shows Crystal's button, and its close button starts hidden.
		Assert.False(menu.crystal.IsHidden());
		Assert.False(menu.closeCrystal.gameObject.active);

		Scene.Tap(menu.crystal);
		Assert.True(GameState.Instance.isCrystalOpened);
		Assert.True(menu.closeCrystal.gameObject.active);
		Scene.Tap(menu.crystal);
		Assert.False(GameState.Instance.isCrystalOpened);
		Assert.False(menu.closeCrystal.gameObject.active);

		// Crystal is reopened so the Twitter tap shows that opening a link closes it.
		Scene.Tap(menu.crystal);
		Scene.Tap(menu.twitter);
		Assert.Equal("http://twitter.com/#!/cowboygunsgame", Application.lastOpenedURL);
		Assert.False(GameState.Instance.isCrystalOpened);
		Scene.Tap(menu.facebook);
		Assert.Equal("http://www.facebook.com/pages/Cowboy-Guns/194898127211066", Application.lastOpenedURL);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The lite build hides Crystal (its place goes to Twitter, Twitter's to Facebook) and shows
	// the button that opens the full game in the App Store.
	[Fact]
	public void LiteBuildHidesCrystalAndOffersTheFullGame()
	{
		GameState.Instance.IsLiteVersion = true;
		Menu menu = LoadMainMenu();
		// The places are read before the menu starts, because starting moves the buttons.
		Vector3 crystalPlace = menu.crystal.transform.localPosition;
		Vector3 twitterPlace = menu.twitter.transform.localPosition;
		Run(0.2f);
		Assert.True(menu.crystal.IsHidden());
		Assert.False(menu.crystal.controlIsEnabled);
		// Twitter takes Crystal's place, and Facebook takes Twitter's.
		Assert.Equal(crystalPlace, menu.twitter.transform.localPosition);
		Assert.Equal(twitterPlace, menu.facebook.transform.localPosition);

		Assert.True(menu.town.liteVersionParent.active);
		Scene.Tap(menu.town.liteVersionButton);
		Assert.Equal("itms://phobos.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=YOUR_APP_ID&mt=8", Application.lastOpenedURL);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Back from a survival game the menu opens again on the survival list (menu slid to the lists,
	// survival panel, title and camera view); its back button slides the menu home and leaves arcade mode.
	[Fact]
	public void BackFromArcadeReopensTheLastList()
	{
		// This is the state a finished survival game leaves behind.
		GameState.Instance.arcadeMode = true;
		GameState.Instance.gameMode = GameState.GAME_MODE.SURVIVAL_QUICKPLAY;
		GameState.Instance.selectedArcadeLevel = 1;
		Menu menu = LoadMainMenu();
		MainMenuTown town = menu.town;
		Run(1.5f);
		// An x of -18 means the menu has slid over to the lists.
		Assert.Equal(new Vector3(-18f, 0f, 0f), menu.loadSaveMenu.menuRoot.transform.position);
		Assert.True(Shown(town.survivalQuickplayPanel));
		Assert.True(Shown(town.quickplaySurvivalTitle));
		Assert.True(town.survivalQuickplayList.controlIsEnabled);
		AssertNear(town.quickPlaySurvivalCameraRef.localPosition, town.main3DCamera.transform.localPosition);

		Scene.Tap(menu.backFromRight);
		Run(1.2f);
		// The slide back returns the menu root to the origin.
		Assert.Equal(Vector3.zero, menu.loadSaveMenu.menuRoot.transform.position);
		Assert.False(GameState.Instance.arcadeMode);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// No story progress: Adventure shows "New Game"; pressing it starts the story on normal difficulty at
	// the first level's first story state (whatever safe point is left), loaded behind the load screen.
	[Fact]
	public void NewGameStartsTheFirstLevel()
	{
		// A safe point is left in the prefs, but a new game ignores it: the story starts at index
		// 0, not 3.
		PlayerPrefs.SetString("LastSafeLocationID0", "Prison");
		PlayerPrefs.SetInt("LastSafeLocationStoryIndex0", 3);
		Menu menu = LoadMainMenu();
		Run(0.2f);
		Scene.Tap(menu.adventure);
		Run(0.2f);
		Assert.Equal("New Game", menu.start.Text);
		Scene.Tap(menu.start);
		Run(1f);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);
		Assert.Equal(GameState.DIFFICULY.NORMAL, GameState.Instance.difficulty);
		// Normal is stored as 1 and Hard as 2 (see the difficulty test).
		Assert.Equal(1, LoadSaveController.Instance.gameData.adventureDifficulty);
		Assert.False(GameState.Instance.arcadeMode);
		Assert.Equal(GameState.GAME_MODE.ADVENTURE, GameState.Instance.gameMode);
		Assert.Equal(Mission.MISION_TYPE.Story, LevelState.Instance.nextLevelMission);
		Assert.Equal(0, LevelState.Instance.nextLevelStoryIndex);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A saved story in progress: the button reads "Continue" and loads the safe point's level and state.
	[Fact]
	public void ContinueLoadsTheSafePoint()
	{
		// A story progress above zero is what makes the button read "Continue".
		PlayerPrefs.SetInt("StoryProgressPlayer0", 25);
		PlayerPrefs.SetString("LastSafeLocationID0", "Hideout");
		PlayerPrefs.SetInt("LastSafeLocationStateType0", (int)Mission.MISION_TYPE.MiniGame);
		PlayerPrefs.SetInt("LastSafeLocationStoryIndex0", 4);
		PlayerPrefs.SetInt("LastSafeLocationMinigameIndex0", 1);
		Menu menu = LoadMainMenu();
		Run(0.2f);
		Scene.Tap(menu.adventure);
		Run(0.2f);
		Assert.Equal("Continue", menu.start.Text);
		Scene.Tap(menu.start);
		Run(1f);
		Assert.Equal("Hideout", Application.loadedLevelName);
		Assert.Equal(Mission.MISION_TYPE.MiniGame, LevelState.Instance.nextLevelMission);
		Assert.Equal(4, LevelState.Instance.nextLevelStoryIndex);
		Assert.Equal(1, LevelState.Instance.nextLevelMiniGameIndex);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Once the campaign is finished the player picks the difficulty before the story goes on:
	// the difficulty panel replaces the adventure panel and nothing loads until Hard is pressed.
	[Fact]
	public void FinishedCampaignAsksForTheDifficulty()
	{
		// A finished campaign sends Start to the difficulty panel instead of loading a level.
		PlayerPrefs.SetInt("FinishedCampaign", 1);
		PlayerPrefs.SetInt("StoryProgressPlayer0", 30);
		PlayerPrefs.SetString("LastSafeLocationID0", "Prison");
		Menu menu = LoadMainMenu();
		Run(0.2f);
		Scene.Tap(menu.adventure);
		Scene.Tap(menu.start);
		Run(1f);
		// Nothing has loaded yet; the menu scene is still up.
		Assert.Equal("MainMenuTown", Application.loadedLevelName);
		Assert.True(Shown(menu.difficulty.panel));
		Assert.False(Shown(menu.loadSaveMenu.adventureModePanel));

		Scene.Tap(menu.difficulty.hardDifficulty);
		Run(1f);
		Assert.Equal("Prison", Application.loadedLevelName);
		Assert.Equal(GameState.DIFFICULY.HARD, GameState.Instance.difficulty);
		Assert.Equal(2, LoadSaveController.Instance.gameData.adventureDifficulty);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// New Game+: at the end of the story the player is asked to restart it; Cancel changes nothing, OK
	// resets the progress and level completions (money kept), saves, then the chosen difficulty starts the
	// first level.
	[Fact]
	public void NewGamePlusRestartsTheStoryKeepingTheMoney()
	{
		PlayerPrefs.SetInt("FinishedCampaign", 1);
		PlayerPrefs.SetInt("StoryProgressPlayer0", 60);
		PlayerPrefs.SetInt("PlayerMoney0", 5000);
		PlayerPrefs.SetInt("CompletedLevelMission2", 1);
		PlayerPrefs.SetString("LastSafeLocationID0", "War");
		Menu menu = LoadMainMenu();
		MessageDialog dialog = GlobalPointers.Instance.gameUI.messageDialog;
		Run(0.2f);
		Scene.Tap(menu.adventure);
		Scene.Tap(menu.start);
		Assert.Contains("Do you wish to restart the story?", dialog.messageText.Text);
		Scene.Tap(dialog.cancelButton);
		// Cancel leaves the progress untouched.
		Assert.Equal(60, LoadSaveController.Instance.gameData.storyProgress);

		Scene.Tap(menu.start);
		Scene.Tap(dialog.okButton);
		Assert.Equal(0, PlayerPrefs.GetInt("StoryProgressPlayer0"));
		Assert.Equal(0, PlayerPrefs.GetInt("CompletedLevelMission2"));
		// The restart clears progress and completions but keeps the money.
		Assert.Equal(5000, PlayerPrefs.GetInt("PlayerMoney0"));
		// The safe point is moved back to the first level, which the chosen difficulty then loads.
		Assert.Equal("Town_02_Main", PlayerPrefs.GetString("LastSafeLocationID0"));
		Assert.True(Shown(menu.difficulty.panel));

		Scene.Tap(menu.difficulty.normalDifficulty);
		Run(1f);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);
		Assert.Equal(GameState.DIFFICULY.NORMAL, GameState.Instance.difficulty);
		Assert.Equal(0, LevelState.Instance.nextLevelStoryIndex);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// ---- The MainMenuTown scene ----

	// What the tests press and look at.
	sealed class Menu
	{
		public MainMenuTown town;
		public LoadSaveMenu loadSaveMenu;
		public GameDifficultyPanel difficulty;
		public UIControl adventure, backFromAdventure, start;
		public UIControl quickPlay, survival, bounties, backFromQuickPlayMode;
		public UIControl options, backFromOptions, backFromRight;
		public UIButton crystal, closeCrystal, twitter, facebook;
	}

	// The boot's persistent objects, then the main menu scene as the designer built it.
	static Menu LoadMainMenu()
	{
		// The scene is loaded first so that everything built below belongs to it.
		Scene.Load("MainMenuTown");
		new GameObject("UIManager").AddComponent<UIManager>();
		Menu menu = new Menu();

		// The town's cameras: the main camera turns with its pivot, and moves between the views' reference points.
		GameObject pivot = new GameObject("CameraPivot");
		// The camera starts at GameModeView's local position, so the menu opens on the game modes
		// view.
		GameObject mainCamera = Scene.Child(pivot, "Main Camera", new Vector3(0f, 6f, -20f));
		mainCamera.tag = "MainCamera";
		GameObject town = new GameObject("MainMenuTown");
		MainMenuTown menuTown = town.AddComponent<MainMenuTown>();
		menu.town = menuTown;
		menuTown.main3DCamera = mainCamera.AddComponent<Camera>();
		menuTown.cameraTransitionController = mainCamera.AddComponent<CameraTransitionController>();
		menuTown.npcCamera = new GameObject("NPCCamera").AddComponent<Camera>();
		menuTown.listCamera = new GameObject("ListCamera").AddComponent<Camera>();
		// The list camera stays off until a list view turns it on.
		menuTown.listCamera.enabled = false;
		menuTown.uiCamera = new GameObject("MenuUICamera").AddComponent<Camera>();
		// All layers, used outside the close-up views.
		menuTown.closeupCameraMaskAll = -1;
		// Only the CharacterModel layer, used in the close-up views.
		menuTown.closeupCameraMaskNPC = 1 << LayerMask.NameToLayer("CharacterModel");
		menuTown.cameraRotationPivot = pivot.transform;
		menuTown.autoRotateInGameStartMenu = true;
		menuTown.rotationRange = 20f;
		menuTown.speed = 5f;
		menuTown.gameModeCameraRef = Reference(pivot, "GameModeView", new Vector3(0f, 6f, -20f), 0f);
		menuTown.quickPlayCameraRef = Reference(pivot, "QuickPlayView", new Vector3(4f, 3f, -9f), 20f);
		menuTown.quickPlayStoryCameraRef = Reference(pivot, "StoryView", new Vector3(-5f, 2f, -6f), -30f);
		menuTown.quickPlaySurvivalCameraRef = Reference(pivot, "SurvivalView", new Vector3(7f, 2f, -4f), 45f);
		menuTown.optionsCameraRef = Reference(pivot, "OptionsView", new Vector3(0f, 10f, -5f), 90f);

		// The menu's panels, one at a time under the panel manager, and the titles above them.
		GameObject ui = new GameObject("MenuUI");
		LoadSaveMenu loadSaveMenu = ui.AddComponent<LoadSaveMenu>();
		menu.loadSaveMenu = loadSaveMenu;
		loadSaveMenu.menuRoot = Scene.Child(ui, "MenuRoot", Vector3.zero);
		GameObject panels = Scene.Child(loadSaveMenu.menuRoot, "Panels", Vector3.zero);
		menuTown.panelManager = panels.AddComponent<UIPanelManager>();
		UIPanel modesPanel = Panel(panels, "GameModes");
		UIPanel adventurePanel = Panel(panels, "Adventure");
		UIPanel levelSelectPanel = Panel(panels, "LevelSelect");
		UIPanel quickPlayPanel = Panel(panels, "QuickPlay");
		menuTown.timedQuickplayPanel = Panel(panels, "TimedQuickPlay");
		menuTown.survivalQuickplayPanel = Panel(panels, "SurvivalQuickPlay");
		UIPanel optionsPanel = Panel(panels, "Options");
		// The panel manager opens on the game modes panel.
		menuTown.panelManager.initialPanel = modesPanel;
		loadSaveMenu.adventureModePanel = adventurePanel;
		menuTown.adventureTitle = Panel(ui, "AdventureTitle");
		menuTown.levelSelectTitle = Panel(ui, "LevelSelectTitle");
		menuTown.quickplayTitle = Panel(ui, "QuickPlayTitle");
		menuTown.quickplayTimeTitle = Panel(ui, "QuickPlayTimeTitle");
		menuTown.quickplaySurvivalTitle = Panel(ui, "QuickPlaySurvivalTitle");
		menuTown.optionsTitle = Panel(ui, "OptionsTitle");

		// Game modes: Adventure, Quick play (and its locked look), Options, the links and Crystal.
		menu.adventure = ChangePanel(modesPanel, "AdventureButton", menuTown.panelManager, adventurePanel, menuTown, "AdventureSelected");
		menu.options = ChangePanel(modesPanel, "OptionsButton", menuTown.panelManager, optionsPanel, menuTown, "OptionsSelected");
		menu.crystal = Button(modesPanel.gameObject, "CrystalButton", new Vector3(6f, -6f, 0f), loadSaveMenu, "OpenCrystal");
		menu.closeCrystal = Button(modesPanel.gameObject, "CloseCrystalButton", new Vector3(6f, 6f, 0f), loadSaveMenu, "CloseCrystal");
		menu.twitter = Button(modesPanel.gameObject, "TwitterButton", new Vector3(4f, -6f, 0f), loadSaveMenu, "OpenTwitter");
		menu.facebook = Button(modesPanel.gameObject, "FacebookButton", new Vector3(2f, -6f, 0f), loadSaveMenu, "OpenFaceBook");
		loadSaveMenu.crystalButton = menu.crystal;
		loadSaveMenu.closeCrystalBtn = menu.closeCrystal;
		loadSaveMenu.twitterButton = menu.twitter;
		loadSaveMenu.facebookButton = menu.facebook;
		menuTown.liteVersionParent = Scene.Child(modesPanel.gameObject, "LiteVersion", Vector3.zero);
		menuTown.liteVersionButton = Button(menuTown.liteVersionParent, "GetFullVersion", Vector3.zero, null, "");

		// Adventure: New Game / Continue, level select, and the difficulty panel shown after the campaign.
		AdventureModeController adventure = adventurePanel.gameObject.AddComponent<AdventureModeController>();
		menuTown.adventureModeController = adventure;
		menu.start = adventure.adventureStartButton = Button(adventurePanel.gameObject, "StartButton", Vector3.zero, loadSaveMenu, "StartAdventureMode");
		menu.backFromAdventure = ChangePanel(adventurePanel, "BackButton", menuTown.panelManager, modesPanel, menuTown, "BackFromQuickPlay");
		adventure.levelSelectBtn = Button(adventurePanel.gameObject, "LevelSelectButton", new Vector3(0f, -3f, 0f), menuTown, "LevelSelectSelected");
		adventure.levelSelectPanel = levelSelectPanel;
		adventure.levelSelectList = List(levelSelectPanel.gameObject, "LevelList");
		// TOWN is open from the start, and JERICO opens at story progress 10.
		adventure.levels = new QuickPlayLevel[] { Level(0, LevelState.LEVEL.TOWN), Level(10, LevelState.LEVEL.JERICO) };
		adventure.playLevelBtn = Button(levelSelectPanel.gameObject, "PlayButton", Vector3.zero, null, "");
		adventure.levelSelectLeftBtn = Button(levelSelectPanel.gameObject, "LeftArrow", new Vector3(-5f, 0f, 0f), null, "");
		adventure.levelSelectRightBtn = Button(levelSelectPanel.gameObject, "RightArrow", new Vector3(5f, 0f, 0f), null, "");
		ChangePanel(levelSelectPanel, "BackButton", menuTown.panelManager, adventurePanel, menuTown, "BackFromLevelSelect");
		GameObject difficultyPanel = Scene.Child(ui, "Difficulty", Vector3.zero);
		GameDifficultyPanel difficulty = difficultyPanel.AddComponent<GameDifficultyPanel>();
		difficulty.panel = difficultyPanel.AddComponent<UIPanel>();
		Scene.Child(difficultyPanel, "Background", Vector3.zero).AddComponent<MeshRenderer>();
		// Both difficulty buttons dismiss their own panel rather than switching to another.
		difficulty.normalDifficulty = ChangePanel(difficulty.panel, "NormalButton", null, difficulty.panel, null, "");
		difficulty.hardDifficulty = ChangePanel(difficulty.panel, "HardButton", null, difficulty.panel, null, "");
		difficulty.normalDifficulty.changeType = UIBtnChangePanel.CHANGE_TYPE.Dismiss;
		difficulty.hardDifficulty.changeType = UIBtnChangePanel.CHANGE_TYPE.Dismiss;
		// The panel starts dismissed, so it shows only when the adventure asks for a difficulty.
		difficulty.panel.Dismiss();
		adventure.gamedifficultyPanel = difficulty;
		loadSaveMenu.gameDifficulty = difficulty;
		menu.difficulty = difficulty;

		// Quick play: the survival list (levels unlocked by progress) and the bounties.
		QuickPlayModeController quickPlay = quickPlayPanel.gameObject.AddComponent<QuickPlayModeController>();
		menuTown.quickPlayController = quickPlay;
		loadSaveMenu.quickPlayController = quickPlay;
		menu.quickPlay = quickPlay.mainQuickPlayButton = ChangePanel(modesPanel, "QuickPlayButton", menuTown.panelManager, quickPlayPanel, menuTown, "QuickPlaySelected");
		// The locked look has no manager or target panel, so pressing it changes no panel.
		quickPlay.mainQuickPlayButtonDisabled = ChangePanel(modesPanel, "QuickPlayLocked", null, null, null, "");
		quickPlay.mainQuickPlayAlert = Scene.Control<PackedSprite>(modesPanel.gameObject, "QuickPlayAlert");
		menu.bounties = quickPlay.storySurvivalChangePanelBtn = ChangePanel(quickPlayPanel, "BountiesButton", menuTown.panelManager, menuTown.timedQuickplayPanel, menuTown, "StoryQuickPlaySelected");
		menu.survival = quickPlay.survivalChangePanelBtn = ChangePanel(quickPlayPanel, "SurvivalButton", menuTown.panelManager, menuTown.survivalQuickplayPanel, menuTown, "SurvivalQuickPlaySelected");
		quickPlay.survivalChangePanelBtnDisable = ChangePanel(quickPlayPanel, "SurvivalLocked", null, null, null, "");
		menuTown.survivalAlert = quickPlay.survivalAlert = Scene.Control<PackedSprite>(quickPlayPanel.gameObject, "SurvivalAlert");
		quickPlay.message = Scene.Child(quickPlayPanel.gameObject, "LockedMessage", Vector3.zero).AddComponent<SpriteText>();
		ChangePanel(quickPlayPanel, "BackButton", menuTown.panelManager, modesPanel, menuTown, "BackFromQuickPlay");
		quickPlay.levelList = List(menuTown.timedQuickplayPanel.gameObject, "TimedList");
		quickPlay.storyLevelsPanel = menuTown.timedQuickplayPanel;
		quickPlay.playTimeQuickplayBtn = Button(menuTown.timedQuickplayPanel.gameObject, "PlayButton", Vector3.zero, null, "");
		quickPlay.timeQuickplayLeftBtn = Button(menuTown.timedQuickplayPanel.gameObject, "LeftArrow", new Vector3(-5f, 0f, 0f), null, "");
		quickPlay.timeQuickplayRightBtn = Button(menuTown.timedQuickplayPanel.gameObject, "RightArrow", new Vector3(5f, 0f, 0f), null, "");
		ChangePanel(menuTown.timedQuickplayPanel, "BackButton", menuTown.panelManager, quickPlayPanel, menuTown, "BackFromQuickPlayMode");
		BountiesController bounties = menuTown.timedQuickplayPanel.gameObject.AddComponent<BountiesController>();
		bounties.bountiesList = List(menuTown.timedQuickplayPanel.gameObject, "BountiesList");
		bounties.bountyItemPrefab = Prefab.Create("BountyItem", go =>
		{
			BountyLevelItem item = go.AddComponent<BountyLevelItem>();
			item.listItem = go.AddComponent<UIListItemContainer>();
		});
		bounties.bounties = new BountyParams[] { new BountyParams() };
		bounties.bounties[0].bountyID = BOUNTY_ID.BOUNTY_0;
		bounties.bounties[0].levelName = "Jerico";
		quickPlay.bountiesController = bounties;
		menuTown.timedQuickPLayList = bounties.bountiesList;
		loadSaveMenu.quickPlayScrollList = bounties.bountiesList;
		GameObject survivalPanel = menuTown.survivalQuickplayPanel.gameObject;
		// A single list shared by MainMenuTown, the quick play controller and the load/save menu.
		menuTown.survivalQuickplayList = quickPlay.survivalLevelsList = loadSaveMenu.survivalScrollList = List(survivalPanel, "SurvivalList");
		quickPlay.survivalLevelsPanel = menuTown.survivalQuickplayPanel;
		// Both survival levels open at progress 0; the played keys the quick play test sets name
		// these two.
		quickPlay.survivalLevels = new QuickPlayLevel[] { Level(0, LevelState.LEVEL.FORT), Level(0, LevelState.LEVEL.TRAIN) };
		quickPlay.playSurvivalBtn = Button(survivalPanel, "PlayButton", Vector3.zero, null, "");
		quickPlay.survivalLeftBtn = Button(survivalPanel, "LeftArrow", new Vector3(-5f, 0f, 0f), null, "");
		quickPlay.survivalRightBtn = Button(survivalPanel, "RightArrow", new Vector3(5f, 0f, 0f), null, "");
		menu.backFromQuickPlayMode = ChangePanel(menuTown.survivalQuickplayPanel, "BackButton", menuTown.panelManager, quickPlayPanel, menuTown, "BackFromQuickPlayMode");
		menu.backFromRight = Button(survivalPanel, "SlideBackButton", new Vector3(0f, -6f, 0f), loadSaveMenu, "BackFromRight");

		// Options: the option pages in a scroll list, and the debug page kept for debug builds.
		menuTown.optionsWindow = optionsPanel.gameObject;
		menuTown.optionsList = List(optionsPanel.gameObject, "OptionsList");
		menuTown.optionPages = new UIListItemContainer[] { Scene.Control<UIListItemContainer>(optionsPanel.gameObject, "AudioPage"), Scene.Control<UIListItemContainer>(optionsPanel.gameObject, "CreditsPage") };
		// The debug page is built beside the option pages but kept out of optionPages, so only a
		// development build adds it.
		menuTown.debugOptions = Scene.Control<UIListItemContainer>(optionsPanel.gameObject, "DebugPage");
		menu.backFromOptions = ChangePanel(optionsPanel, "BackButton", menuTown.panelManager, modesPanel, menuTown, "BackFromOptions");

		// All titles start dismissed, so only the title of the chosen view comes in.
		menuTown.adventureTitle.Dismiss();
		menuTown.levelSelectTitle.Dismiss();
		menuTown.quickplayTitle.Dismiss();
		menuTown.quickplayTimeTitle.Dismiss();
		menuTown.quickplaySurvivalTitle.Dismiss();
		menuTown.optionsTitle.Dismiss();
		return menu;
	}

	/// <summary>
	/// A view's camera target under the pivot, tilted 15 degrees down and turned `yaw` degrees.
	/// </summary>
	static Transform Reference(GameObject pivot, string name, Vector3 localPosition, float yaw)
	{
		Transform reference = Scene.Child(pivot, name, localPosition).transform;
		reference.localRotation = Quaternion.Euler(15f, yaw, 0f);
		return reference;
	}

	// A panel with its background art.
	static UIPanel Panel(GameObject parent, string name)
	{
		GameObject go = Scene.Child(parent, name, Vector3.zero);
		// Shown reads the enabled state of this Background renderer.
		Scene.Child(go, "Background", Vector3.zero).AddComponent<MeshRenderer>();
		return go.AddComponent<UIPanel>();
	}

	static UIButton Button(GameObject parent, string name, Vector3 position, MonoBehaviour script, string method)
	{
		GameObject go = Scene.Child(parent, name, position);
		go.AddComponent<MeshRenderer>();
		UIButton button = go.AddComponent<UIButton>();
		button.scriptWithMethodToInvoke = script;
		button.methodToInvoke = method;
		return button;
	}

	/// <summary>
	/// `manager` is null for buttons that switch no panel; `script` and `method` name what a press
	/// invokes.
	/// </summary>
	static UIBtnChangePanel ChangePanel(UIPanel parent, string name, UIPanelManager manager, UIPanel panel, MonoBehaviour script, string method)
	{
		GameObject go = Scene.Child(parent.gameObject, name, Vector3.zero);
		go.AddComponent<MeshRenderer>();
		UIBtnChangePanel button = go.AddComponent<UIBtnChangePanel>();
		button.panelManager = manager;
		button.panel = panel;
		button.scriptWithMethodToInvoke = script;
		button.methodToInvoke = method;
		return button;
	}

	static UIScrollList List(GameObject parent, string name)
	{
		return Scene.Child(parent, name, Vector3.zero).AddComponent<UIScrollList>();
	}

	// A level of a list, unlocked at a story progress, with its list item.
	static QuickPlayLevel Level(int unlockAt, LevelState.LEVEL id)
	{
		QuickPlayLevel level = new QuickPlayLevel();
		level.unlockAtLevel = unlockAt;
		level.levelID = id;
		// The item's object is named after the level, as in "FORTItem".
		level.listLevelItem = new GameObject(id + "Item").AddComponent<UIListItemContainer>();
		return level;
	}

	// A panel is showing while its art is on (a dismissed panel turns it off).
	static bool Shown(UIPanelBase panel)
	{
		// Every panel here is built with a Background child, including the difficulty panel, so
		// Find always succeeds.
		return panel.transform.Find("Background").GetComponent<Renderer>().enabled;
	}

	static void AssertNear(Vector3 expected, Vector3 actual)
	{
		// Camera moves end within 0.01 units of their reference, not exactly on it.
		Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + " but was " + actual);
	}
}
