/*
 * Tests of each mission objective component in turn. Objective() builds the level's Normal state
 * with a Mission (title "Objective", text "Done", reward 300), lets the test add its objective,
 * and Gate() hangs a ToggleOnMissionComplete on it. The scene, bosses, waves and kills come from
 * the MissionFlowTests helpers. Each test calls Scene.Level, then Scene.Pointers, then Run.
 * Completion is read from the mission window title "MISSION COMPLETE!", from the gate object, or
 * from the HUD counter and timer.
 */
using UnityEngine;
using Xunit;

// The mission objectives (clear the town, defend, bounty and boss, exit, barrels, hostages, bomb).
public class MissionObjectiveTests : GameTest
{
	// The level's Normal state with its mission (completion window and reward); `add` adds the objective.
	static GameObject Objective(LevelStateController level, string description, System.Action<GameObject> add)
	{
		GameObject state = Scene.State(level, "Normal", description);
		// The state is kept inactive while the objective is added. Unity does not run Awake or
		// OnEnable on components of an inactive object until it is activated.
		state.SetActive(false);
		level.normalState = state;
		Mission mission = state.GetComponent<Mission>();
		mission.missionName = "Objective";
		mission.missionCompleteText = "Done";
		mission.rewardMoney = 300;
		// The add callback gets the state object itself, so tests can attach objective components
		// to it or build children under it.
		add(state);
		return state;
	}

	/// <summary>
	/// The asserts below expect the returned gate to be inactive before the mission completes and
	/// active after it.
	/// </summary>
	static GameObject Gate(GameObject state)
	{
		GameObject gate = new GameObject("Gate");
		ToggleOnMissionComplete toggle = state.AddComponent<ToggleOnMissionComplete>();
		toggle.objectToToggle = gate;
		return gate;
	}

	static string MissionWindowTitle()
	{
		// This title reads "MISSION COMPLETE!" once the completion window is up, which is how most
		// tests detect completion.
		return GlobalPointers.Instance.gameUI.missionMenu.missionNameLabel.Text;
	}

	// Clearing the town: the HUD counts the bandits down as they fall, then the mission completes.
	[Fact]
	public void ClearingTheTownCountsTheBanditsDownThenCompletesTheMission()
	{
		MissionFlowTests.Town();
		GameObject bandits = new GameObject("Bandits");
		Health[] health = new Health[3];
		for (int i = 0; i < health.Length; i++)
		{
			// The three bosses stand at x = 20, 23 and 26 (z = 30).
			health[i] = MissionFlowTests.Boss(new Vector3(20 + 3 * i, 0, 30)).healthScript;
			// Each Health's grandparent is moved under "Bandits", the object that LimpiezaPueblo
			// is given as its enemies.
			health[i].transform.parent.parent = bandits.transform;
		}
		GameObject gate = null;
		Scene.Level(LevelState.LEVEL.TOWN, l => Objective(l, "", state => {
			LimpiezaPueblo clear = state.AddComponent<LimpiezaPueblo>();
			clear.enemies = bandits;
			// With this flag set, the test expects the HUD counter to show, starting at "3".
			clear.activarContadorEnemigos = true;
			gate = Gate(state);
		}));
		Scene.Pointers();
		HUDCounter counter = GlobalPointers.Instance.playerHUD.hudCounter;
		Run(1f);
		Assert.False(counter.counterText.IsHidden());
		Assert.Equal("3", counter.counterText.Text);

		health[0].ApplyDamage(10000);
		Run(0.5f);
		Assert.Equal("2", counter.counterText.Text);
		health[1].ApplyDamage(10000);
		health[2].ApplyDamage(10000);
		Run(2f);
		// The counter reaches "0" while the gate is still inactive; the gate turns active only
		// after three more seconds.
		Assert.Equal("0", counter.counterText.Text);
		Assert.False(gate.active);
		Run(3f);
		Assert.True(counter.counterText.IsHidden());
		Assert.True(gate.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The bounty pays only when the boss, every extra boss and then the waves still running are down;
	// each boss's icon goes off with it.
	[Fact]
	public void BountyWaitsForEveryBossAndTheWaves()
	{
		MissionFlowTests.Town();
		PreAllocatedObjectManager pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 2);
		// Both bosses are placed 5 units apart, and the wave adds one pooled bandit.
		CharacterPointers boss = MissionFlowTests.Boss(new Vector3(25, 0, 30));
		CharacterPointers brother = MissionFlowTests.Boss(new Vector3(30, 0, 30));
		GameObject bossIcon = new GameObject("BossIcon");
		GameObject brotherIcon = new GameObject("BrotherIcon");
		Scene.Level(LevelState.LEVEL.BAD_GUYS_CAMP, l => Objective(l, "", state => {
			BountyHunter bounty = state.AddComponent<BountyHunter>();
			bounty.healthBoss = boss.healthScript;
			bounty.bossIcon = bossIcon;
			bounty.extraBosses = new BountyHunter.BountyHunterBoss[] { new BountyHunter.BountyHunterBoss() };
			bounty.extraBosses[0].healthBoss = brother.healthScript;
			bounty.extraBosses[0].bossIcon = brotherIcon;
			bounty.waves = MissionFlowTests.Waves(state, pool, 1, null);
		}));
		Scene.Pointers();
		Run(1f);
		boss.healthScript.ApplyDamage(10000);
		Run(3f);
		// Each icon goes off with its own boss. The brother's icon stays on while he lives.
		Assert.False(bossIcon.active);
		Assert.True(brotherIcon.active);
		brother.healthScript.ApplyDamage(10000);
		Run(3f);
		Assert.False(brotherIcon.active);
		// With both bosses dead, the mission is still incomplete until KillSpawned brings down the
		// one wave enemy; it completes three seconds later.
		Assert.NotEqual("MISSION COMPLETE!", MissionWindowTitle());
		Assert.Equal(1, MissionFlowTests.KillSpawned());
		Run(3f);
		Assert.Equal("MISSION COMPLETE!", MissionWindowTitle());
		Assert.Empty(EngineLoop.Exceptions);
	}

	/// <summary>
	/// Flags that a StartAttack call reached the boss object.
	/// </summary>
	class AttackOrder : MonoBehaviour
	{
		public bool received;
		void StartAttack() { received = true; }
	}

	// The duel: Start Mission sends the boss StartAttack; its death gives the reward after the delay.
	[Fact]
	public void BossDuelStartsTheAttackAndRewardsTheBossDeath()
	{
		MissionFlowTests.Town();
		CharacterPointers boss = MissionFlowTests.Boss();
		AttackOrder order = boss.gameObject.AddComponent<AttackOrder>();
		Scene.Level(LevelState.LEVEL.FAMINE, l => Objective(l, "Duel Famine", state => state.AddComponent<BossDuel>().bossHealth = boss.healthScript));
		Scene.Pointers();
		Run(1f);
		// StartAttack does not arrive at level start, only after the Start Mission tap.
		Assert.False(order.received);
		Scene.Tap(GlobalPointers.Instance.gameUI.missionMenu.startMissionButton);
		Assert.True(order.received);
		boss.healthScript.ApplyDamage(10000);
		Run(3f);
		// The window is not up 3 s after the death but is up by 6.5 s, so the reward comes after a
		// delay between those two points.
		Assert.NotEqual("MISSION COMPLETE!", MissionWindowTitle());
		Run(3.5f);
		Assert.Equal("MISSION COMPLETE!", MissionWindowTitle());
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The exit completes the mission when the player reaches it, not when a bandit walks in.
	[Fact]
	public void ExitCompletesTheMissionForThePlayerOnly()
	{
		PlayerPointers player = MissionFlowTests.Town();
		GameObject gate = null;
		Scene.Level(LevelState.LEVEL.HIDEOUT, l => Objective(l, "", state => {
			GameObject exit = Scene.Child(state, "Exit", new Vector3(30, 0, 30));
			// The exit is a 4×4×4 trigger at (30, 0, 30). Its gate hangs on the exit object, not
			// on the state.
			exit.SetActive(false);
			BoxCollider box = exit.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(4, 4, 4);
			exit.AddComponent<CazaRecompensaExit>();
			gate = Gate(exit);
		}));
		// The boss is spawned inside the exit trigger; the gate still being inactive shows that a
		// non-player entering does not complete the mission.
		MissionFlowTests.Boss(new Vector3(30, 0, 30));
		Scene.Pointers();
		Run(1f);
		Assert.False(gate.active);
		player.transform.position = new Vector3(30, 0, 30);
		Run(0.5f);
		Assert.True(gate.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Barrels: the HUD counts what their explosions are worth down to zero, then the reward.
	[Fact]
	public void BarrelCounterCountsEachExplosionThenRewards()
	{
		MissionFlowTests.Town();
		HitObject[] barrels = new HitObject[2];
		for (int i = 0; i < barrels.Length; i++)
		{
			GameObject barrel = new GameObject("Barrel");
			barrel.SetActive(false);
			barrel.transform.position = new Vector3(5 + 3 * i, 0, 5);
			barrels[i] = barrel.AddComponent<HitObject>();
			barrels[i].canDestroy = true;
			// dieCount is 1 for the first barrel and 2 for the second, which is the total of 3 the
			// counter starts from.
			barrels[i].dieCount = i + 1;
			barrel.SetActive(true);
		}
		Scene.Level(LevelState.LEVEL.HADES_CANYON, l => Objective(l, "", state => state.AddComponent<ContadorBarrilesHadesCanyon>().barriles = barrels));
		Scene.Pointers();
		HUDCounter counter = GlobalPointers.Instance.playerHUD.hudCounter;
		Run(1f);
		Assert.Equal("3", counter.counterText.Text);
		Assert.False(counter.icons[1].IsHidden());

		ProjectileHitInfo shot = new ProjectileHitInfo();
		shot.power = 50;
		// Two hits on the second barrel (worth 2) take the counter from 3 to 1; one hit on the
		// first (worth 1) takes it to 0 and the mission completes.
		barrels[1].SendMessage("HitWithProjectile", shot);
		barrels[1].SendMessage("HitWithProjectile", shot);
		Run(0.5f);
		Assert.Equal("1", counter.counterText.Text);
		barrels[0].SendMessage("HitWithProjectile", shot);
		Run(3f);
		Assert.Equal("0", counter.counterText.Text);
		Assert.Equal("MISSION COMPLETE!", MissionWindowTitle());
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A tied hostage: an NPC with the rope, the talk button that starts its dialog, and the dialog whose
	// end frees it (HostageOnDialogEnd).
	static GameObject Hostage(string name, Vector3 position, RescueHostages rescue)
	{
		CowboyActor npc = Scene.Actor(name, position);
		GameObject go = npc.gameObject;
		// The NPC is kept inactive while its components are wired and is activated at the end.
		go.SetActive(false);
		HostageOnInteraction tied = go.AddComponent<HostageOnInteraction>();
		tied.cuerda = Scene.Child(go, "Cuerda", Vector3.zero);
		tied.characterAnimation = npc.characterPointers.characterAnimation;
		go.AddComponent<InteractiveButtonController>().talkButton = Scene.Child(go, "TalkButton", new Vector3(0, 3, 0)).AddComponent<UIButton>();
		Dialog dialog = go.AddComponent<Dialog>();
		// A one-line dialog spoken by the hostage.
		dialog.dialogFile = new TextAsset(name + ": Thanks Kid!");
		dialog.actor = go.transform;
		dialog.actors = new Actor[] { npc };
		dialog.actorNames = new string[] { name };
		go.AddComponent<StartDialogOnInteraction>().dialogToLaunch = dialog;
		HostageOnDialogEnd freed = go.AddComponent<HostageOnDialogEnd>();
		freed.rescueHostages = rescue;
		freed.randomTarget = true;
		go.SetActive(true);
		return go;
	}

	// The player talks to a hostage: the talk button, then taps until the dialog ends.
	static void Talk(GameObject hostage)
	{
		Scene.Tap(hostage.GetComponent<InteractiveButtonController>().talkButton);
		// Two rounds of a 2-second wait and a one-step click; the test expects this to bring the
		// dialog to its end.
		for (int i = 0; i < 2; i++)
		{
			Run(2f);
			Input.SetMouseButton(0, true);
			EngineLoop.Step();
			Input.SetMouseButton(0, false);
		}
	}

	// Hostages: the talk button unties one; its dialog's end frees it and turns the arrow to the next;
	// the last one gives the reward.
	[Fact]
	public void EachFreedHostagePointsToTheNextAndTheLastRewards()
	{
		PlayerPointers player = MissionFlowTests.Town();
		RescueHostages rescue = null;
		// The lambda assigns rescue inside Scene.Level, so the hostages are built afterwards to
		// receive the component itself rather than null.
		Scene.Level(LevelState.LEVEL.PRISON, l => Objective(l, "", state => rescue = state.AddComponent<RescueHostages>()));
		GameObject louis = Hostage("Louis", new Vector3(5, 0, 5), rescue);
		GameObject sheriff = Hostage("Sheriff", new Vector3(-5, 0, 5), rescue);
		rescue.numHostages = 2;
		// The targets are in order Louis, then Sheriff; freeing Louis should point the arrow at
		// the Sheriff.
		rescue.hostageTarget = new RescueHostages.HostageTarget[] { new RescueHostages.HostageTarget(), new RescueHostages.HostageTarget() };
		rescue.hostageTarget[0].target = louis.transform;
		rescue.hostageTarget[1].target = sheriff.transform;
		Scene.Pointers();
		Run(1f);
		// A tied hostage has CharacterAnimation disabled. Talking hides its rope and turns the
		// animation back on.
		Assert.False(louis.GetComponent<CharacterAnimation>().enabled);

		Talk(louis);
		Assert.False(louis.transform.Find("Cuerda").gameObject.active);
		Assert.True(louis.GetComponent<CharacterAnimation>().enabled);
		Run(3f);
		// Reads the arrow indicator's non-public "target" field through Scene.Field.
		Assert.Equal(sheriff.transform, Scene.Field<Transform>(player.arrowIndicator, "target"));
		Assert.NotEqual("MISSION COMPLETE!", MissionWindowTitle());

		Talk(sheriff);
		Run(3f);
		Assert.Equal("MISSION COMPLETE!", MissionWindowTitle());
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The bomb: walking into its trigger starts the HUD countdown (once); the talk button disarms it,
	// which stops the running waves and starts the next one after its delay.
	[Fact]
	public void BombCountdownStartsOnTheTriggerAndDisarmingSwitchesTheWaves()
	{
		PlayerPointers player = MissionFlowTests.Town();
		PreAllocatedObjectManager bandits = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 6);
		PreAllocatedObjectManager guards = Scene.Pool("Guards", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 2);
		GameObject bombObject = null;
		EnemyWaves running = null, next = null;
		Scene.Level(LevelState.LEVEL.FORT, l => Objective(l, "", state => {
			// The running waves use randomSpawning every 2 s from (40, 0, -40). The next waves
			// hold one guard at (-40, 0, -40) and do not spawn on their own.
			running = MissionFlowTests.Waves(state, bandits, 0, go => {
				EnemyWaves waves = go.GetComponent<EnemyWaves>();
				waves.randomSpawning = true;
				waves.randomSpawningFrequency = 2f;
				go.transform.Find("SpawnPoint").position = new Vector3(40, 0, -40);
			});
			next = MissionFlowTests.Waves(state, guards, 1, go => {
				go.GetComponent<EnemyWaves>().spawnAutomatically = false;
				go.transform.Find("SpawnPoint").position = new Vector3(-40, 0, -40);
			});
			bombObject = Scene.Child(state, "Bomb", new Vector3(0, 0, 10));
			bombObject.SetActive(false);
			Bomb bomb = bombObject.AddComponent<Bomb>();
			bombObject.AddComponent<InteractiveButtonController>().talkButton = Scene.Child(bombObject, "TalkButton", new Vector3(0, 3, 0)).AddComponent<UIButton>();
			bombObject.AddComponent<StopWavesOnBombDisabled>().enemyWaves = running;
			StartWaveOnBombDisabled starter = bombObject.AddComponent<StartWaveOnBombDisabled>();
			starter.enemyWaves = next;
			starter.delay = 1f;
			// The 4×4×4 trigger at (0, 0, 6) contains the player's test position.
			GameObject trigger = Scene.Child(state, "BombTrigger", new Vector3(0, 0, 6));
			trigger.SetActive(false);
			BoxCollider box = trigger.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(4, 4, 4);
			trigger.AddComponent<StartBombTimerOnTriggerEnter>().bomb = bomb;
		}));
		Scene.Pointers();
		HUDTimer timer = GlobalPointers.Instance.playerHUD.hudTimer;
		Run(1f);
		Assert.True(timer.minText.IsHidden());

		player.transform.position = new Vector3(0, 0, 6);
		Run(2.1f);
		Assert.False(timer.minText.IsHidden());
		// After 2.1 s the timer reads 00:57.
		Assert.Equal("00:57", timer.minText.Text + ":" + timer.secText.Text);
		player.transform.position = Vector3.zero;
		Run(1f);
		player.transform.position = new Vector3(0, 0, 6);
		Run(0.1f);
		// Leaving and re-entering the trigger shows 00:56: the running countdown continues and is
		// not restarted.
		Assert.Equal("00:56", timer.minText.Text + ":" + timer.secText.Text);

		Scene.Tap(bombObject.GetComponent<InteractiveButtonController>().talkButton);
		Run(0.5f);
		Assert.True(timer.minText.IsHidden());
		// Disarming hides the timer. The bandit count stays the same over the next 3 s, and the
		// one guard appears after the 1 s delay.
		int spawned = Out(bandits);
		Assert.NotEqual(0, spawned);
		Assert.Equal(0, Out(guards));
		Run(3f);
		Assert.Equal(spawned, Out(bandits));
		Assert.Equal(1, Out(guards));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The enemies out of a pool (spawned, not parked).
	static int Out(PreAllocatedObjectManager pool)
	{
		int count = 0;
		foreach (Enemy enemy in pool.GetComponentsInChildren<Enemy>())
			if (enemy.transform.position.x > -5000)
				count++;
		return count;
	}

	// A bomb left alone explodes when its time runs out: game over with its message.
	[Fact]
	public void BombExplodesWhenItsTimeRunsOut()
	{
		MissionFlowTests.Town();
		Bomb bomb = null;
		Scene.Level(LevelState.LEVEL.FORT, l => Objective(l, "", state => {
			GameObject bombObject = Scene.Child(state, "Bomb", new Vector3(0, 0, 10));
			bombObject.SetActive(false);
			bomb = bombObject.AddComponent<Bomb>();
			// The bomb is set to 3 s and started directly. There is no game over at 2 s, but there
			// is one by 3.5 s, with the bomb's message.
			bomb.time = 3;
		}));
		Scene.Pointers();
		Run(1f);
		bomb.StartTimer();
		Run(2f);
		GameOverMenu gameOver = GlobalPointers.Instance.gameUI.gameOverMenu;
		Assert.False(gameOver.IsVisible);
		Run(1.5f);
		Assert.True(gameOver.IsVisible);
		Assert.Equal("The bomb exploded", gameOver.gameOverText.Text);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Defend: the waves' end completes the mission after the delay, unless the defended object fell.
	[Fact]
	public void DefendCompletesWhenTheWavesEndUnlessTheObjectFell()
	{
		GameObject gate = Defend(out HitObject wagon);
		// The waves' end completes the mission between 3 s and 5 s later, judged by the gate.
		Assert.Equal(1, MissionFlowTests.KillSpawned());
		Run(3f);
		Assert.False(gate.active);
		Run(2f);
		Assert.True(gate.active);

		gate = Defend(out wagon);
		ProjectileHitInfo shot = new ProjectileHitInfo();
		shot.power = 100;
		// A power-100 hit on the destroyable wagon is expected to make it fall. The gate then
		// stays inactive even after the wave is cleared and 6 s pass.
		wagon.SendMessage("HitWithProjectile", shot);
		Run(1f);
		Assert.Equal(1, MissionFlowTests.KillSpawned());
		Run(6f);
		Assert.False(gate.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A level where a wave attacks the wagon the player defends; the wave's enemy is out by the end.
	static GameObject Defend(out HitObject wagon)
	{
		MissionFlowTests.Town();
		PreAllocatedObjectManager pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 2);
		GameObject wagonObject = new GameObject("Wagon");
		// The wagon is kept inactive while its HitObject is added and configured.
		wagonObject.SetActive(false);
		HitObject defended = wagonObject.AddComponent<HitObject>();
		defended.canDestroy = true;
		wagonObject.SetActive(true);
		GameObject gate = null;
		Scene.Level(LevelState.LEVEL.TRAIN, l => Objective(l, "", state => {
			Defend defend = state.AddComponent<Defend>();
			defend.objectHealth = defended;
			defend.enemyWaves = MissionFlowTests.Waves(state, pool, 1, null);
			gate = Gate(state);
		}));
		Scene.Pointers();
		// Two seconds, at a spawning frequency of 0.2, let the wave put out its one enemy before
		// the gate and wagon are returned.
		Run(2f);
		wagon = defended;
		return gate;
	}
}
