using UnityEngine;
using Xunit;

// The mission window at the state's start, Start Mission, the completion window with its reward, and "Complete".
public class MissionFlowTests : GameTest
{
	// The level's cameras (the main one with the death effect, on the rig following the player), and the player.
	internal static PlayerPointers Town()
	{
		Scene.Load("Town_02_Main");
		Camera camera = Scene.Cameras();
		// Unity starts a component as soon as it is added to an active object. The camera is off
		// so DeathEffect starts only after its grayscaleEffect is set.
		camera.gameObject.SetActive(false);
		DeathEffect death = camera.gameObject.AddComponent<DeathEffect>();
		death.grayscaleEffect = camera.gameObject.AddComponent<GrayscaleEffect>();
		camera.gameObject.SetActive(true);
		PlayerPointers player = Scene.Player(Vector3.zero);
		Scene.CameraRig(player);
		return player;
	}

	// A boss placed in the level (not pooled: removed when dead), whose death is the state's objective.
	internal static CharacterPointers Boss()
	{
		return Boss(new Vector3(30, 0, 30));
	}

	internal static CharacterPointers Boss(Vector3 position)
	{
		GameObject prefab = Scene.EnemyPrefab("Boss", Enemy.EnemyType.Attack);
		// Set on the prefab before Instantiate, so the copy carries it.
		prefab.transform.Find("Character").GetComponent<CharacterDeath>().DestroyOnDeath = true;
		GameObject boss = (GameObject)Object.Instantiate(prefab, position, Quaternion.identity);
		return boss.GetComponent<EnemyPointers>().characterPointers;
	}

	// The level's Normal state with its mission and the boss hunt objective.
	static Mission HuntState(LevelStateController level, string description, CharacterPointers boss)
	{
		GameObject state = Scene.State(level, "Normal", description);
		// Inactive so the state's components don't start while being set up here.
		state.SetActive(false);
		level.normalState = state;
		Mission mission = state.GetComponent<Mission>();
		mission.missionName = "The Bandit";
		mission.missionCompleteText = "The bandit is dead";
		// The reward is 500 the first time and 100 once the level is marked completed.
		mission.rewardMoney = 500;
		mission.rewardMoneyRepeat = 100;
		mission.mainMission = true;
		CazaRecompensa hunt = state.AddComponent<CazaRecompensa>();
		hunt.healthBoss = boss.healthScript;
		hunt.followArrow = PlayerPointers.Instance.arrowIndicator;
		return mission;
	}

	[Fact]
	public void BriefingStartAndCompletionPayTheReward()
	{
		Town();
		CharacterPointers boss = Boss();
		GameObject gate = new GameObject("Gate");
		Scene.Level(LevelState.LEVEL.JERICO, l => {
			Mission mission = HuntState(l, "Kill the bandit", boss);
			ToggleOnMissionComplete toggle = mission.gameObject.AddComponent<ToggleOnMissionComplete>();
			toggle.objectToToggle = gate;
		});
		Scene.Pointers();
		GameData gameData = LoadSaveController.Instance.gameData;
		// Taken before the mission, so the reward is checked as a difference.
		int money = gameData.money;
		MissionMenu menu = GlobalPointers.Instance.gameUI.missionMenu;

		Run(1f);
		Assert.Equal("The Bandit", menu.missionNameLabel.Text);
		Assert.Equal("Kill the bandit", menu.missionDescriptionLabel.Text);
		Assert.Equal("$500", menu.missionRewardMoneyLabel.Text);
		// The briefing pauses time, and story progress is saved only on Start Mission.
		Assert.Equal(0f, Time.timeScale);
		Assert.False(PlayerPrefs.HasKey("StoryProgressPlayer0"));

		Scene.Tap(menu.startMissionButton);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GlobalPointers.Instance.menuController.IsVisible);
		Assert.True(PlayerPrefs.HasKey("StoryProgressPlayer0"));
		Run(1f);
		// 10000 is far beyond any health here and kills at once.
		boss.healthScript.ApplyDamage(10000);
		Run(3f);
		Assert.Equal("MISSION COMPLETE!", menu.missionNameLabel.Text);
		Assert.Equal("The bandit is dead", menu.missionDescriptionLabel.Text);
		// The reward is already saved in PlayerPrefs when the completion window shows.
		Assert.Equal(money + 500, PlayerPrefs.GetInt("PlayerMoney0"));
		Assert.Equal(1, gameData.levelCompleted[(int)LevelState.LEVEL.JERICO]);
		Assert.True(menu.startMissionButton.gameObject.active);
		Assert.Equal("Complete", menu.startMissionButton.Text);
		// The toggle waits for the "Complete" tap, not for the boss's death.
		Assert.False(gate.active);

		Scene.Tap(menu.startMissionButton);
		Run(0.5f);
		Assert.True(gate.active);
		Assert.True(GlobalPointers.Instance.menuController.mapToggle.controlIsEnabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The window opens only for a mission that has a description.
	[Fact]
	public void MissionWithoutDescriptionOpensNoWindow()
	{
		Town();
		CharacterPointers boss = Boss();
		Scene.Level(LevelState.LEVEL.JERICO, l => HuntState(l, "", boss));
		Scene.Pointers();
		Run(1f);
		Assert.False(GlobalPointers.Instance.menuController.IsVisible);
		// With no window, time is not paused.
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A state that does not show its mission at once opens the window on StateSetup (StartMissionOnStateChange)
	// or when its cinema ends (ShowMissionOnCinemaEnd).
	[Fact]
	public void StateSetupAndCinemaEndOpenTheWindow()
	{
		Town();
		CharacterPointers boss = Boss();
		GameObject cinema = null;
		Scene.Level(LevelState.LEVEL.JERICO, l => {
			Mission mission = HuntState(l, "Kill the bandit", boss);
			mission.GetComponent<StateParams>().showMissionOnStart = false;
			mission.gameObject.AddComponent<StartMissionOnStateChange>().pauseGame = true;
			cinema = Scene.Child(mission.gameObject, "Cinema", Vector3.zero);
			cinema.AddComponent<ShowMissionOnCinemaEnd>();
		});
		Scene.Pointers();
		MenuController menuController = GlobalPointers.Instance.menuController;
		MissionMenu menu = GlobalPointers.Instance.gameUI.missionMenu;
		Run(1f);
		Assert.True(menuController.IsVisible);
		Assert.Equal("The Bandit", menu.missionNameLabel.Text);
		// pauseGame opens the window with time stopped.
		Assert.Equal(0f, Time.timeScale);

		Scene.Tap(menu.startMissionButton);
		Run(1f);
		Assert.False(menuController.IsVisible);
		cinema.SendMessage("CinemaFinished");
		Run(0.5f);
		Assert.True(menuController.IsVisible);
		Assert.True(menu.startMissionButton.gameObject.active);
		// The second window is a briefing again, not a completion.
		Assert.Equal("Start Mission", menu.startMissionButton.Text);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A level already completed offers and pays the repeat reward.
	[Fact]
	public void CompletedLevelPaysTheRepeatReward()
	{
		Town();
		GameData gameData = LoadSaveController.Instance.gameData;
		// 1 marks the level completed, which switches the offer to rewardMoneyRepeat.
		gameData.levelCompleted[(int)LevelState.LEVEL.JERICO] = 1;
		int money = gameData.money;
		CharacterPointers boss = Boss();
		Scene.Level(LevelState.LEVEL.JERICO, l => HuntState(l, "Kill the bandit", boss));
		Scene.Pointers();
		MissionMenu menu = GlobalPointers.Instance.gameUI.missionMenu;
		Run(1f);
		Assert.Equal("$100", menu.missionRewardMoneyLabel.Text);
		Scene.Tap(menu.startMissionButton);
		boss.healthScript.ApplyDamage(10000);
		Run(3f);
		Assert.Equal(money + 100, gameData.money);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Timed quick play: the completion time is shown and kept as the record only when it beats the saved one;
	// "Complete" goes back to the arcade menu (ReturnToArcadeMenu).
	[Fact]
	public void TimedRunKeepsOnlyABetterTimeAndReturnsToTheArcadeMenu()
	{
		GameState.Instance.arcadeMode = true;
		GameState.Instance.gameMode = GameState.GAME_MODE.TIMED_QUICKPLAY;
		// There is one record per level and state index.
		string record = "QuickplayTime_LevelID" + (int)LevelState.LEVEL.JERICO + "_state0";

		MissionMenu menu = TimedRun(3.5f);
		// Whole seconds are truncated: 3.5 s shows as 00:03, and 5.5 s as 00:05.
		Assert.Equal("Completion time: 00:03", menu.missionDescriptionLabel.Text);
		// The record is timed from Start Mission to the kill, about 3.5 s. The 3 s after the kill
		// are not included.
		Assert.InRange(PlayerPrefs.GetFloat(record), 3.4f, 3.6f);
		Scene.Tap(menu.startMissionButton);
		Run(4f);
		Assert.Equal("MainMenuTown", Application.loadedLevelName);
		// Back in the arcade menu, the mission window is reset.
		Assert.Equal("No Mission in progress", menu.missionDescriptionLabel.Text);

		TimedRun(5.5f);
		Assert.Equal("Completion time: 00:05", menu.missionDescriptionLabel.Text);
		// The slower 5.5 s run leaves the 3.5 s record in place.
		Assert.InRange(PlayerPrefs.GetFloat(record), 3.4f, 3.6f);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A timed run of the boss hunt: Start Mission, the boss falls after `seconds`, the completion window.
	static MissionMenu TimedRun(float seconds)
	{
		Town();
		CharacterPointers boss = Boss();
		Scene.Level(LevelState.LEVEL.JERICO, l => HuntState(l, "Kill the bandit", boss).gameObject.AddComponent<ReturnToArcadeMenu>());
		Scene.Pointers();
		MissionMenu menu = GlobalPointers.Instance.gameUI.missionMenu;
		Run(1f);
		Scene.Tap(menu.startMissionButton);
		Run(seconds);
		boss.healthScript.ApplyDamage(10000);
		Run(3f);
		return menu;
	}

	// The last wave's end changes the level's state (EndGameOnLastWaveDone).
	[Fact]
	public void LastWaveDoneChangesTheState()
	{
		Town();
		PreAllocatedObjectManager pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 2);
		GameObject story = null;
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => {
			l.normalState = Scene.State(l, "Normal", "");
			story = Scene.State(l, "Story", "");
			l.storyStates = new GameObject[] { story };
			Waves(l.normalState, pool, 1, go => {
				EndGameOnLastWaveDone end = go.AddComponent<EndGameOnLastWaveDone>();
				end.changeState = true;
				end.stateType = Mission.MISION_TYPE.Story;
			});
		});
		Scene.Pointers();
		Run(2f);
		// At spawningFrequency 0.2, the single enemy is out well within the 2 s.
		Assert.Equal(1, KillSpawned());
		Run(1f);
		Assert.Equal(Mission.MISION_TYPE.Story, level.currentState);
		Assert.True(story.active);
		Assert.False(level.normalState.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// EnemyWaves as the designer sets it under `parent`: one wave of `enemies` from a spawn point in view.
	internal static EnemyWaves Waves(GameObject parent, PreAllocatedObjectManager pool, int enemies, System.Action<GameObject> add)
	{
		GameObject go = Scene.Child(parent, "Waves", Vector3.zero);
		// Off while configured, so EnemyWaves starts with its pool and wave already set.
		go.SetActive(false);
		EnemyWaves waves = go.AddComponent<EnemyWaves>();
		waves.spawnPointsParent = go.transform;
		waves.objectManager = pool;
		waves.waves = new EnemyWave[] { new EnemyWave() };
		waves.waves[0].enemyCount = enemies;
		waves.waves[0].spawningFrequency = 0.2f;
		Scene.Child(go, "SpawnPoint", new Vector3(8, 0, 4)).AddComponent<SpawnPoint>();
		if (add != null) add(go);
		go.SetActive(true);
		return waves;
	}

	// The player's shots bring down every spawned enemy still standing; returns how many fell.
	internal static int KillSpawned()
	{
		int killed = 0;
		foreach (Enemy enemy in Object.FindObjectsOfType(typeof(Enemy)))
		{
			Health health = enemy.GetComponent<Health>();
			// A pooled enemy at x -5000 or below is parked, not spawned. Inactive and already dead
			// enemies are skipped too.
			if (enemy.gameObject.active && enemy.transform.position.x > -5000 && !health.IsDeath)
			{
				health.ApplyDamage(10000);
				// Counts only the enemies this damage actually killed.
				if (health.IsDeath) killed++;
			}
		}
		return killed;
	}
}
