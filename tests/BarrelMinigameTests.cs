/*
 * Tests the barrel mini-game end to end. Level loads the scene, builds the mission state through
 * Arena and taps the start-mission button. Each test then drives the game with Run and checks the
 * HUD counter, the fence colliders, the reward and the retry NPC. Arena wires the pieces in
 * dependency order, keeping each object inactive while its component fields are filled.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The barrel-shooting mini-game: a trigger closes the arena, barrels roll in waves, the HUD counts the hits.
public class BarrelMinigameTests : GameTest
{
	static GameObject BarrelPrefab()
	{
		// Barrels go on the Barril layer, the one Blast's damage mask selects, and a child marker
		// feeds the radar.
		return Prefab.Create("Barril", go =>
		{
			go.tag = "Enemy";
			go.layer = LayerMask.NameToLayer("Barril");
			go.AddComponent<PreAllocatedObject>();
			go.AddComponent<SphereCollider>().radius = 0.5f;
			go.AddComponent<Rigidbody>().useGravity = false;
			go.AddComponent<MeshRenderer>();
			Barril barril = go.AddComponent<Barril>();
			barril.sonidoBarril = go.AddComponent<AudioSource>();
			barril.lootIDs = new int[0];
			RadarTargetController radar = go.AddComponent<RadarTargetController>();
			radar.radarTarget = Scene.Child(go, "Marker", Vector3.zero);
			radar.radarTarget.AddComponent<RadarTarget>();
		});
	}

	// The arena: its fence, the barrels' spawn points in a row, the start trigger, the mini-game on the mission's
	// state and the retry NPC.
	static StartMinigame Arena(PlayerPointers player, GameObject state)
	{
		GameObject fence = new GameObject("Fence");
		fence.transform.position = new Vector3(0, 0, -30);
		Scene.Child(fence, "Left", new Vector3(-10, 1, 0)).AddComponent<BoxCollider>().isTrigger = true;
		Scene.Child(fence, "Right", new Vector3(10, 1, 0)).AddComponent<BoxCollider>().isTrigger = true;

		GameObject barrels = new GameObject("Barrels");
		barrels.SetActive(false);
		EnemyWaves waves = barrels.AddComponent<EnemyWaves>();
		waves.spawnAutomatically = false;
		// The explicit list is empty while spawnPointsParent is the barrels object, under which
		// the loop adds eight SpawnPoint children at x=20 and z=10,12,...,24.
		waves.spawnPoints = new SpawnPoint[0];
		waves.spawnPointsParent = barrels.transform;
		waves.objectManager = Scene.Pool("BarrelPool", BarrelPrefab(), 8);
		waves.waves = new EnemyWave[] { new EnemyWave(), new EnemyWave() };
		waves.waves[0].enemyCount = 4;
		waves.waves[0].spawningFrequency = 2f;
		waves.waves[1].enemyCount = 1;
		for (int i = 0; i < 8; i++)
			Scene.Child(barrels, "SpawnPoint", new Vector3(20, 0.5f, 10 + 2 * i)).AddComponent<SpawnPoint>();
		barrels.SetActive(true);

		// The retry NPC is created before the mini-game because PunteriaBarril takes it as
		// retryInteraction. Its dialog is wired last, once the start trigger it refers to exists.
		GameObject retry = new GameObject("RetryNpc");
		state.SetActive(false);
		PunteriaBarril punteria = state.AddComponent<PunteriaBarril>();
		punteria.enemyWaves = waves;
		punteria.boundsPlayer = fence;
		punteria.retryInteraction = retry;
		state.SetActive(true);

		GameObject trigger = new GameObject("StartTrigger");
		trigger.SetActive(false);
		trigger.transform.position = new Vector3(0, 1, 4);
		trigger.AddComponent<BoxCollider>().isTrigger = true;
		StartMinigame start = trigger.AddComponent<StartMinigame>();
		start.punteriaBarril = punteria;
		start.boundsPlayer = fence;
		start.followArrow = player.arrowIndicator;
		trigger.SetActive(true);

		retry.SetActive(false);
		RetryPunteriaBarrilDialog dialog = retry.AddComponent<RetryPunteriaBarrilDialog>();
		dialog.miniGameTrigger = trigger;
		dialog.dialogInteraction = retry;
		return start;
	}

	static StartMinigame Level()
	{
		Scene.Load("PrisonBreak");
		PlayerPointers player = Scene.PlayerWithCameras();
		StartMinigame start = null;
		Scene.Level(LevelState.LEVEL.JERICO, l =>
		{
			l.normalState = Scene.State(l, "Barrels", "Shoot the barrels");
			l.normalState.GetComponent<Mission>().rewardMoney = 500;
			start = Arena(player, l.normalState);
		});
		Scene.Pointers();
		Run(1f);
		Scene.Tap(GlobalPointers.Instance.gameUI.missionMenu.startMissionButton);
		return start;
	}

	// A molotov's blast, as its projectile sets it off: it reaches every barrel in the arena.
	static GameObject Blast()
	{
		GameObject blast = new GameObject("Blast");
		// From (10,0,20), a radius of 100 covers every spawn point at x=20, z=10 to 24, at most
		// about 14 units away. The expression 1 << layer turns the Barril layer index into a
		// one-bit mask.
		blast.transform.position = new Vector3(10, 0, 20);
		ExplosionDamage damage = blast.AddComponent<ExplosionDamage>();
		damage.radius = 100f;
		damage.damageMask = 1 << LayerMask.NameToLayer("Barril");
		return blast;
	}

	[Fact]
	public void EightBarrelsHitGiveTheRewardAndTheRetry()
	{
		StartMinigame start = Level();
		PlayerPointers player = PlayerPointers.Instance;
		player.arrowIndicator.SetTarget(start.transform);
		// Moves the player 4 units along +z into the start trigger at (0,1,4). Starting the game
		// deactivates the trigger and the arrow, and turns the fence colliders solid, closing the
		// arena.
		player.GetComponent<CharacterController>().Move(new Vector3(0, 0, 4));
		Run(0.5f);
		Collider fence = start.boundsPlayer.GetComponentInChildren<Collider>();
		Assert.False(start.gameObject.activeSelf);
		Assert.False(player.arrowIndicator.gameObject.activeSelf);
		Assert.False(fence.isTrigger);

		HUDCounter counter = GlobalPointers.Instance.playerHUD.hudCounter;
		Run(3.5f);
		Assert.Equal("0/8", counter.counterText.Text);
		Assert.False(counter.counterText.IsHidden());
		GameObject blast = Blast();
		// Forty explosions a second apart hit whatever barrels have spawned since the previous
		// one, clearing each wave as it arrives.
		for (int i = 0; i < 40; i++)
		{
			Run(1f);
			blast.SendMessage("Explosion");
		}
		// After the last wave the counter reads 8/8 and hides, the mission completes with its 500
		// reward, the fence opens and the retry NPC appears.
		Run(2.5f);
		PunteriaBarril game = start.punteriaBarril;
		Assert.Equal("8/8", counter.counterText.Text);
		Assert.True(counter.counterText.IsHidden());
		Assert.Equal("MISSION COMPLETE!", GlobalPointers.Instance.gameUI.missionMenu.missionNameLabel.Text);
		Assert.Equal(500, LoadSaveController.Instance.gameData.money);
		Assert.True(fence.isTrigger);
		GameObject retry = game.retryInteraction;
		Assert.True(retry.activeSelf);

		// Ending the retry dialog asks to play again; Yes hides the NPC and reactivates the start
		// trigger.
		retry.SendMessage("DialogOver");
		MessageDialog dialog = GlobalPointers.Instance.gameUI.messageDialog;
		Assert.Equal("Yes", dialog.okButton.Text);
		Scene.Tap(dialog.okButton);
		Assert.False(retry.activeSelf);
		Assert.True(start.gameObject.activeSelf);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The barrels of a wave come from different spawn points.
	[Fact]
	public void BarrelsOfAWaveSpawnApart()
	{
		StartMinigame start = Level();
		start.punteriaBarril.StartGame();
		// Barrels still beyond x=15 after 14.5 s are those near the spawn column at x=20. Exactly
		// two are expected, at different z.
		Run(14.5f);
		List<float> lanes = new List<float>();
		foreach (Barril barril in Object.FindObjectsOfType(typeof(Barril)))
			if (barril.transform.position.x > 15f) lanes.Add(barril.transform.position.z);
		Assert.Equal(2, lanes.Count);
		Assert.NotEqual(lanes[0], lanes[1]);
	}
}
