using UnityEngine;
using Xunit;

// Survival mode, endless waves with rising difficulty and a kill record.
public class SurvivalTests : GameTest
{
	static string Record()
	{
		// This is the key of the fort's kill record for state 0; the tests seed it and read it
		// back.
		return "SurvivalKills_LevelID" + (int)LevelState.LEVEL.FORT + "_state0";
	}

	// A survival quick play of the fort: the Survival state with its kill counter and a wave of `enemies`
	// that starts with the mission, from a spawn point just behind the camera.
	static LevelStateController Fort(int enemies, System.Action<GameObject> add)
	{
		GameState.Instance.arcadeMode = true;
		GameState.Instance.gameMode = GameState.GAME_MODE.SURVIVAL_QUICKPLAY;
		LevelState.Instance.nextLevelMission = Mission.MISION_TYPE.Survival;
		MissionFlowTests.Town();
		PreAllocatedObjectManager pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), enemies);
		LevelStateController level = Scene.Level(LevelState.LEVEL.FORT, l => {
			GameObject state = Scene.State(l, "Survival", "Survive!");
			// The state is left inactive here and is entered through the Survival mission set
			// above.
			state.SetActive(false);
			l.survivalState = state;
			MissionFlowTests.Waves(state, pool, enemies, go => {
				EnemyWaves waves = go.GetComponent<EnemyWaves>();
				// The wave waits for the mission start tap instead of spawning on its own.
				waves.spawnAutomatically = false;
				waves.spawnOnMissionStart = true;
				// Deaths are passed up to the state, where the kill counter sits.
				waves.sendEnemyDeadMessageUpwards = true;
				go.transform.Find("SpawnPoint").position = new Vector3(0, 0, -16);
			});
			add(state);
		});
		Scene.Pointers();
		// The mission window must be up before its start button is tapped.
		Run(1f);
		Scene.Tap(GlobalPointers.Instance.gameUI.missionMenu.startMissionButton);
		return level;
	}

	// Kills shown and the best beaten as they come; every 2 kills the enemies get tougher; the player's
	// death shows the count and saves the new record.
	[Fact]
	public void KillsRaiseTheDifficultyAndANewRecordIsSaved()
	{
		// With a best of 2, three kills make a new record.
		PlayerPrefs.SetInt(Record(), 2);
		SurvivalKillCounter counter = null;
		LevelStateController level = Fort(3, state => {
			counter = state.AddComponent<SurvivalKillCounter>();
			// There is one step every 2 kills, so three kills give one step: 1 + 0.5 = 1.5.
			counter.killFrequecyIncrement = 2;
			counter.increment = 0.5f;
		});
		SurvivalUI ui = GlobalPointers.Instance.playerHUD.survivalUI;
		Assert.Equal("0", ui.kills.Text);
		Assert.Equal("2", ui.best.Text);
		Run(4f);
		Assert.Equal(3, MissionFlowTests.KillSpawned());
		Run(0.5f);
		Assert.Equal("3", ui.kills.Text);
		Assert.Equal("3", ui.best.Text);
		Assert.Equal(1.5f, level.levelDifficuly);

		// This is far above any max health, so one hit kills the Kid.
		PlayerPointers.Instance.characterPointers.healthScript.ApplyDamage(100000);
		Run(3f);
		// "New Record!" follows only when the count beats the saved best.
		Assert.Equal("You Killed 3 Enemies\nNew Record!", GlobalPointers.Instance.gameUI.gameOverMenu.gameOverText.Text);
		Assert.Equal(3, PlayerPrefs.GetInt(Record()));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A run short of the record leaves it as it was; the difficulty stops at its cap.
	[Fact]
	public void RecordStandsWhenNotBeatenAndDifficultyStopsAtItsCap()
	{
		PlayerPrefs.SetInt(Record(), 10);
		LevelStateController level = Fort(3, state => {
			SurvivalKillCounter counter = state.AddComponent<SurvivalKillCounter>();
			// A step every kill would give 1 + 3 × 0.5 = 2.5, but the cap holds it at 1.2.
			counter.killFrequecyIncrement = 1;
			counter.increment = 0.5f;
			counter.limitMaxDifficulty = true;
			counter.maxDifficultMultiplier = 1.2f;
		});
		Run(4f);
		Assert.Equal(3, MissionFlowTests.KillSpawned());
		Run(0.5f);
		Assert.Equal(1.2f, level.levelDifficuly);
		PlayerPointers.Instance.characterPointers.healthScript.ApplyDamage(100000);
		Run(3f);
		Assert.Equal("You Killed 3 Enemies", GlobalPointers.Instance.gameUI.gameOverMenu.gameOverText.Text);
		Assert.Equal(10, PlayerPrefs.GetInt(Record()));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The Kid's health comes back at half the usual pace in survival.
	[Fact]
	public void HealsAreHalvedInSurvival()
	{
		Health health = null;
		Fort(0, state => {
			health = PlayerPointers.Instance.characterPointers.healthScript;
			health.healthUpgradeSettings = new HealthUpgradeSettings[] { new HealthUpgradeSettings() };
			// Max health is 100, so 90 damage leaves 10.
			health.healthUpgradeSettings[0].maxHealth = 100;
		});
		health.ApplyDamage(90);
		Run(health.recoverTime + 2.5f);
		// Past the recover time, 2.5 s give three heals of 5: 10 + 15 = 25.
		Assert.Equal(10f + 3 * 5f, health.health);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The fort's doors are made breakable and blown open when the survival starts (SetUpFortSurvival).
	[Fact]
	public void FortDoorsAreBlownOpenWhenTheSurvivalStarts()
	{
		Rigidbody door = null;
		Fort(1, state => {
			GameObject doorObject = Scene.Child(state, "Door", new Vector3(0, 1, 8));
			doorObject.SetActive(false);
			doorObject.AddComponent<BoxCollider>().size = new Vector3(2, 2, 0.2f);
			door = doorObject.AddComponent<Rigidbody>();
			HingeJoint hinge = doorObject.AddComponent<HingeJoint>();
			DoorController doorController = doorObject.AddComponent<DoorController>();
			doorController.joint = hinge;
			doorController.breakableForce = 100;
			MultiDoorController doors = state.AddComponent<MultiDoorController>();
			doors.doors = new DoorController[] { doorController };
			MultiExplosion explosion = state.AddComponent<MultiExplosion>();
			// The blast sits 1 unit in front of the door (z 7 against z 8) and its radius of 5
			// reaches it, so the door is thrown towards +z, past 9.
			explosion.explosionPoint = new Transform[] { Scene.Child(state, "Blast", new Vector3(0, 1, 7)).transform };
			explosion.fxManager = Scene.Effects();
			explosion.explosiveForce = 500;
			explosion.explosiveForceRadius = 5;
			// Layer mask 1 is the Default layer, which the door is on.
			explosion.explosionForceMask = 1;
			explosion.time = 0.5f;
			SetUpFortSurvival fort = state.AddComponent<SetUpFortSurvival>();
			fort.fortDoors = doors;
			fort.explosion = explosion;
		});
		Run(1f);
		// The door is breakable now: its rigidbody is no longer kinematic and its hinge breaks at
		// breakableForce.
		Assert.False(door.isKinematic);
		Assert.Equal(100f, door.GetComponent<HingeJoint>().breakForce);
		Assert.True(door.position.z > 9f);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
