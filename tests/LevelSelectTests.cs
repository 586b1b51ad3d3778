/*
 * Tests the main menu's level select and quick-play menus, and a timed run's recorded time. Item
 * builds one list-item object with LoadGameLevelOnButtonPress and returns a QuickPlayLevel entry
 * that points at its container and holds its unlock level. AdventureMenu and QuickPlayMenu build
 * the menu controllers on inactive objects, wire every button and list, and then activate them.
 * Story progress, stars and best times are seeded through PlayerPrefs or LoadSaveController before
 * a menu reads them. The tests then tap buttons, run frames and check the loaded scene, GameState,
 * LevelState and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

// The main menu's level select and quick-play lists: unlocked levels listed with their records,
// and a level launched from its list item.
public class LevelSelectTests : GameTest
{
	// The hub opens the level select: the levels the story has reached are listed with their stars and best
	// time; the arrows stop at the ends; Play launches the snapped level as a timed quick play.
	[Fact]
	public void LevelSelectLaunchesAnUnlockedLevel()
	{
		// Story progress 3 unlocks the town (0) and Jerico (2) but not the hideout (5), so two
		// items are listed.
		PlayerPrefs.SetInt("StoryProgressPlayer0", 3);
		// Two collected stars out of Item's starsToCollect of 5 give the "2/5" label.
		PlayerPrefs.SetInt("Collected_Stars_LV" + (int)LevelState.LEVEL.JERICO, 2);
		// A best time of 65 s shows as 01:05, minutes then seconds.
		PlayerPrefs.SetFloat("QuickplayTime_LevelID" + (int)LevelState.LEVEL.JERICO + "_state1", 65);
		Scene.Load("MainMenuTown");
		QuickPlayLevel town = Item("Town_02_Main", LevelState.LEVEL.TOWN, 0, GameState.GAME_MODE.TIMED_QUICKPLAY);
		QuickPlayLevel jerico = Item("Jerico", LevelState.LEVEL.JERICO, 2, GameState.GAME_MODE.TIMED_QUICKPLAY);
		QuickPlayLevel hideout = Item("Hideout", LevelState.LEVEL.HIDEOUT, 5, GameState.GAME_MODE.TIMED_QUICKPLAY);
		AdventureModeController menu = AdventureMenu(town, jerico, hideout);
		Run(0.5f);

		menu.CheckProgress();
		Run(1f);
		Assert.Equal(2, menu.levelSelectList.Count);
		Assert.Equal("Continue", menu.adventureStartButton.Text);
		LoadGameLevelOnButtonPress jericoItem = jerico.listLevelItem.GetComponent<LoadGameLevelOnButtonPress>();
		Assert.Equal("2/5", jericoItem.starCount.Text);
		Assert.Equal("01:05", jericoItem.highscore.Text);
		// The list starts at its first item, so the left arrow is hidden.
		Assert.False(menu.levelSelectLeftBtn.renderer.enabled);

		// Two right taps on a two-item list stop at index 1. The right arrow hides at the end, and
		// the left one shows.
		Scene.Tap(menu.levelSelectRightBtn);
		Run(1f);
		Scene.Tap(menu.levelSelectRightBtn);
		Run(1f);
		Assert.Equal(1, menu.levelSelectList.SnappedItem.Index);
		Assert.False(menu.levelSelectRightBtn.renderer.enabled);
		Assert.True(menu.levelSelectLeftBtn.renderer.enabled);

		// Play launches the snapped item, Jerico, with the story index, mission type and timed
		// mode its Item was built with.
		Scene.Tap(menu.playLevelBtn);
		Run(3f);
		Assert.Equal("Jerico", Application.loadedLevelName);
		Assert.Equal(Mission.MISION_TYPE.Story, LevelState.Instance.nextLevelMission);
		Assert.Equal(1, LevelState.Instance.nextLevelStoryIndex);
		Assert.True(GameState.Instance.arcadeMode);
		Assert.Equal(GameState.GAME_MODE.TIMED_QUICKPLAY, GameState.Instance.gameMode);
		Assert.Equal(1, GameState.Instance.selectedArcadeLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("SuvivalLevelPlayed_JERICO"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Before the story unlocks anything the quick-play button says how to unlock it; once it has, the survival
	// list shows the unlocked levels (entries without an item are passed over) and plays them on Normal.
	[Fact]
	public void QuickPlaySaysHowToUnlockThenPlaysSurvivalOnNormal()
	{
		Scene.Load("MainMenuTown");
		// Fort unlocks at story progress 2. The second entry has no list item and must be passed
		// over.
		QuickPlayLevel fort = Item("Fort", LevelState.LEVEL.FORT, 2, GameState.GAME_MODE.SURVIVAL_QUICKPLAY);
		QuickPlayLevel empty = new QuickPlayLevel();
		QuickPlayModeController menu = QuickPlayMenu(new[] { fort, empty }, new BountyParams[0]);
		Run(0.5f);
		// With no story progress saved, nothing is unlocked: the list is empty and the main
		// quick-play button is disabled.
		Assert.Equal(0, menu.survivalLevelsList.Count);
		Assert.False(menu.mainQuickPlayButton.controlIsEnabled);
		Scene.Tap(menu.mainQuickPlayButtonDisabled);
		// The message is expected with its leading colour tag.
		Assert.Equal("[#000000FF]Unlock quickplay mode by advancing through adventure mode", GlobalPointers.Instance.gameUI.messageDialog.messageText.Text);

		// Progress 2 meets Fort's unlock level, so after ResetQuickPlay the list holds one item
		// and the survival alert shows.
		LoadSaveController.Instance.gameData.storyProgress = 2;
		menu.ResetQuickPlay();
		Run(1f);
		Assert.Equal(1, menu.survivalLevelsList.Count);
		Assert.True(menu.mainQuickPlayButton.controlIsEnabled);
		Assert.False(menu.survivalAlert.IsHidden());
		// HARD is set before playing so the test can show that survival play switches it back to
		// NORMAL.
		GameState.Instance.difficulty = GameState.DIFFICULY.HARD;
		Scene.Tap(menu.playSurvivalBtn);
		Run(3f);
		Assert.Equal("Fort", Application.loadedLevelName);
		Assert.Equal(GameState.DIFFICULY.NORMAL, GameState.Instance.difficulty);
		Assert.Equal(GameState.GAME_MODE.SURVIVAL_QUICKPLAY, GameState.Instance.gameMode);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A timed quick play (set up as its list item does) counts the run's play time: the pause menu opened and
	// closed in the middle stops the count only while it is open, and the record is the whole run, bettering the
	// best time shown at the start.
	[Fact]
	public void TimedRunCountsThroughThePauseMenu()
	{
		// The game and level state are set as a timed list item would set them before loading
		// Jerico.
		GameState.Instance.arcadeMode = true;
		GameState.Instance.gameMode = GameState.GAME_MODE.TIMED_QUICKPLAY;
		LevelState.Instance.nextLevelMission = Mission.MISION_TYPE.Story;
		LevelState.Instance.nextLevelStoryIndex = 1;
		// A best time of 40 s, shown as "Best 00:40" when the mission starts.
		PlayerPrefs.SetFloat("QuickplayTime_LevelID" + (int)LevelState.LEVEL.JERICO + "_state1", 40);
		Scene.Load("Jerico");
		PlayerPointers player = Scene.PlayerWithCameras();
		Health boss = Boss(new Vector3(30, 0, 30));
		Scene.Level(LevelState.LEVEL.JERICO, l => {
			// Story state 1 carries the objective "Kill the bandit", with its hunt aimed at the
			// boss and the Kid's arrow.
			l.storyStates = new[] { Scene.State(l, "Story0", ""), Scene.State(l, "Story1", "Kill the bandit") };
			CazaRecompensa hunt = l.storyStates[1].AddComponent<CazaRecompensa>();
			hunt.healthBoss = boss;
			hunt.followArrow = player.arrowIndicator;
		});
		Scene.Pointers();
		MenuController menuController = GlobalPointers.Instance.menuController;
		MissionMenu missionMenu = GlobalPointers.Instance.gameUI.missionMenu;
		Run(1f);

		Scene.Tap(missionMenu.startMissionButton);
		Assert.Equal("Best 00:40", GlobalPointers.Instance.playerHUD.hudTimer.bestText.Text);
		// 3.5 s counted, then 2 s with the map open are not counted, then 2 s more are counted.
		// That makes 5.5 s, shown as "05".
		Run(3.5f);
		Scene.Tap(menuController.mapToggle);
		Run(2f);
		Scene.Tap(menuController.mapToggle);
		Run(2f);
		HUDTimer timer = GlobalPointers.Instance.playerHUD.hudTimer;
		Assert.False(timer.secText.IsHidden());
		Assert.Equal("05", timer.secText.Text);
		// Ten thousand damage far exceeds the boss's 100 health. The saved record comes out near
		// 5.5 s and is shown truncated as 00:05.
		boss.ApplyDamage(10000);
		Run(3f);
		Assert.Equal("Completion time: 00:05", missionMenu.missionDescriptionLabel.Text);
		Assert.InRange(PlayerPrefs.GetFloat("QuickplayTime_LevelID" + (int)LevelState.LEVEL.JERICO + "_state1"), 5.4f, 5.6f);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A bandit boss placed in the level (not pooled), its revolver in hand: 100 health.
	internal static Health Boss(Vector3 position)
	{
		// The boss is instantiated straight from the enemy prefab at the given position.
		GameObject boss = (GameObject)Object.Instantiate(Scene.EnemyPrefab("Boss", Enemy.EnemyType.Attack), position, Quaternion.identity);
		return boss.GetComponent<EnemyPointers>().characterPointers.healthScript;
	}

	// The quick-play menu of the main menu scene with its survival levels and its bounty list.
	internal static QuickPlayModeController QuickPlayMenu(QuickPlayLevel[] survivalLevels, BountyParams[] bounties)
	{
		// The menu is built inactive so its controller starts only after every field below is
		// wired.
		GameObject go = new GameObject("QuickPlayMode");
		go.SetActive(false);
		QuickPlayModeController menu = go.AddComponent<QuickPlayModeController>();
		menu.survivalLevels = survivalLevels;
		// The timed quick-play list is given no levels; only survival levels and bounties are
		// tested here.
		menu.quickplayLevels = new QuickPlayLevel[0];
		menu.mainQuickPlayButton = Scene.Control<UIBtnChangePanel>(go, "QuickPlayButton");
		menu.mainQuickPlayButtonDisabled = Scene.Control<UIBtnChangePanel>(go, "QuickPlayButtonDisabled");
		menu.mainQuickPlayAlert = Scene.Control<PackedSprite>(go, "QuickPlayAlert");
		menu.survivalChangePanelBtn = Scene.Control<UIBtnChangePanel>(go, "SurvivalButton");
		menu.survivalChangePanelBtnDisable = Scene.Control<UIBtnChangePanel>(go, "SurvivalButtonDisabled");
		menu.survivalAlert = Scene.Control<PackedSprite>(go, "SurvivalAlert");
		menu.storySurvivalChangePanelBtn = Scene.Control<UIBtnChangePanel>(go, "BountiesButton");
		menu.levelList = Scene.Child(go, "TimedList", Vector3.zero).AddComponent<UIScrollList>();
		menu.survivalLevelsList = Scene.Child(go, "SurvivalList", Vector3.zero).AddComponent<UIScrollList>();
		menu.message = Scene.Control<SpriteText>(go, "LockedMessage");
		menu.playSurvivalBtn = Scene.Control<UIButton>(go, "PlaySurvival");
		menu.survivalLeftBtn = Scene.Control<UIButton>(go, "SurvivalLeft");
		menu.survivalRightBtn = Scene.Control<UIButton>(go, "SurvivalRight");
		menu.scrollLevelAudio = go.AddComponent<AudioSource>();

		GameObject bountiesObject = Scene.Child(go, "Bounties", Vector3.zero);
		BountiesController bountiesController = menu.bountiesController = bountiesObject.AddComponent<BountiesController>();
		bountiesController.bounties = bounties;
		bountiesController.bountiesList = Scene.Child(bountiesObject, "BountyList", Vector3.zero).AddComponent<UIScrollList>();
		// The list and the play button call back into the bounties controller by method name, so
		// these strings must match its methods.
		bountiesController.bountiesList.scriptWithMethodToInvoke = bountiesController;
		bountiesController.bountiesList.methodToInvoke = "ItemSelected";
		bountiesController.playBountyButton = Scene.Control<UIButton>(bountiesObject, "PlayBounty");
		bountiesController.playBountyButton.scriptWithMethodToInvoke = bountiesController;
		bountiesController.playBountyButton.methodToInvoke = "PlayBounty";
		bountiesController.selectSoundFX = bountiesObject.AddComponent<AudioSource>();
		bountiesController.bountyItemPrefab = Prefab.Create("BountyItem", item => {
			BountyLevelItem bountyItem = item.AddComponent<BountyLevelItem>();
			bountyItem.listItem = item.AddComponent<UIListItemContainer>();
			bountyItem.bountyNameLabel = Scene.Control<SpriteText>(item, "Name");
			bountyItem.rewardLabel = Scene.Control<SpriteText>(item, "Reward");
		});
		go.SetActive(true);
		return menu;
	}

	// The level select of the main menu scene, its buttons wired as in the inspector.
	static AdventureModeController AdventureMenu(params QuickPlayLevel[] levels)
	{
		// Built inactive like QuickPlayMenu, so the controller starts with its lists, arrows and
		// difficulty panel already set.
		GameObject go = new GameObject("AdventureMode");
		go.SetActive(false);
		AdventureModeController menu = go.AddComponent<AdventureModeController>();
		menu.levels = levels;
		menu.levelSelectList = Scene.Child(go, "LevelList", Vector3.zero).AddComponent<UIScrollList>();
		menu.adventureStartButton = Scene.Control<UIButton>(go, "AdventureButton");
		menu.levelSelectBtn = Scene.Control<UIButton>(go, "LevelSelectButton");
		menu.playLevelBtn = Scene.Control<UIButton>(go, "PlayButton");
		menu.levelSelectLeftBtn = Scene.Control<UIButton>(go, "LeftArrow");
		menu.levelSelectRightBtn = Scene.Control<UIButton>(go, "RightArrow");
		menu.levelSelectPanel = Scene.Child(go, "LevelSelectPanel", Vector3.zero).AddComponent<UIPanel>();
		menu.scrollLevelAudio = go.AddComponent<AudioSource>();
		GameObject difficulty = Scene.Child(go, "DifficultyPanel", Vector3.zero);
		menu.gamedifficultyPanel = difficulty.AddComponent<GameDifficultyPanel>();
		menu.gamedifficultyPanel.panel = difficulty.AddComponent<UIPanel>();
		menu.gamedifficultyPanel.normalDifficulty = Scene.Control<UIBtnChangePanel>(difficulty, "Normal");
		menu.gamedifficultyPanel.hardDifficulty = Scene.Control<UIBtnChangePanel>(difficulty, "Hard");
		go.SetActive(true);
		return menu;
	}

	// A list item of the main menu scene that launches story state 1 of `level` in `mode`, with its labels.
	internal static QuickPlayLevel Item(string scene, LevelState.LEVEL level, int unlockAt, GameState.GAME_MODE mode)
	{
		// The object is built inactive so LoadGameLevelOnButtonPress starts with its level, labels
		// and mode set.
		GameObject go = new GameObject(level + "Item");
		go.SetActive(false);
		LoadGameLevelOnButtonPress load = go.AddComponent<LoadGameLevelOnButtonPress>();
		load.listContainer = go.AddComponent<UIListItemContainer>();
		load.level = level;
		load.levelToLoad = scene;
		load.stateType = Mission.MISION_TYPE.Story;
		// Story index 1 is what the level-select test later expects in
		// LevelState.nextLevelStoryIndex.
		load.storyIndex = 1;
		load.mode = mode;
		load.starIcon = Scene.Control<PackedSprite>(go, "StarIcon");
		load.starCount = Scene.Control<SpriteText>(go, "StarCount");
		load.starsToCollect = 5;
		load.highscore = Scene.Control<SpriteText>(go, "Highscore");
		load.alertIcon = Scene.Control<PackedSprite>(go, "NewIcon");
		go.SetActive(true);
		// The returned entry ties the unlock level and the level ID to the list container that the
		// menus add to their scroll lists.
		QuickPlayLevel entry = new QuickPlayLevel();
		entry.unlockAtLevel = unlockAt;
		entry.listLevelItem = load.listContainer;
		entry.levelID = level;
		return entry;
	}
}
