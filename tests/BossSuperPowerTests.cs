/*
 * Tests the bosses' super-power phases end to end. Each test builds a running level with a floor
 * and the player as the attack objective, places a boss carrying the super-power script under
 * test, and starts the duel by tapping the mission's start button. It then deals damage past a
 * health threshold and runs the engine for set times. The asserts check the visible effects of the
 * phase: invulnerability, pooled projectiles or helper enemies, clip changes and the boss's return
 * to his Attack type. The last test drives the death blast through a state-setup message instead
 * of a duel.
 */
using UnityEngine;
using Xunit;

// The bosses' super-power phases (Famine, Pestilence, War), started by the boss duel and driven by their health.
public class BossSuperPowerTests : GameTest
{
	// The duel's arena: the running level, a floor, the objective the boss goes for (the player), and the duel mission
	// on the level's state that tells the boss to attack when the mission starts.
	static GameObject Arena()
	{
		GameObject state = EnemyAiTests.Level();
		GameObject floor = Scene.Child(state, "Floor", new Vector3(0, -0.5f, 0));
		floor.layer = LayerMask.NameToLayer("Floor");
		floor.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		GameObject targets = Scene.Child(state, "AttackTargets", Vector3.zero);
		// The AttackTarget is set up while its object is inactive, so Unity defers the component's
		// Awake/OnEnable until the targets array is filled.
		targets.SetActive(false);
		targets.AddComponent<AttackTarget>().targets = new[] { PlayerPointers.Instance.playerTransform };
		targets.SetActive(true);
		Scene.Pointers();
		return state;
	}

	// The boss: an enemy with its clips for the super power (0 taunt, 3 throw, 4 dizzy), a voice, and its super power
	// script added by `add`.
	static Enemy Boss(Vector3 position, System.Action<GameObject> add)
	{
		return Scene.PlaceEnemy(Enemy.EnemyType.Attack, position, e =>
		{
			Animation model = e.characterPointers.animationController.animation;
			string[] clips = { "Cowboy_Cachazo", "idle_01", "Camina", "Tira_Molotov", "Agoniza_01" };
			AnimationController.Animations[] animations = new AnimationController.Animations[clips.Length];
			// Each Animations entry gets the clip found by name on the model. The position in this
			// array is the index the existing comment gives for taunt, throw and dizzy, so the
			// clip order must not change.
			for (int i = 0; i < clips.Length; i++)
			{
				animations[i] = new AnimationController.Animations();
				animations[i].animationClip = model.GetClip(clips[i]);
			}
			e.characterPointers.animationController.animations = animations;
			e.gameObject.AddComponent<AudioSource>();
			add(e.gameObject);
		});
	}

	// The duel mission on the state: it tells the boss to attack once the player starts the mission.
	static void StartDuel(GameObject state, Enemy boss)
	{
		GameObject duel = Scene.Child(state, "Duel", Vector3.zero);
		// The duel is wired while inactive, so the BossDuel only wakes once its bossHealth is set.
		duel.SetActive(false);
		duel.AddComponent<BossDuel>().bossHealth = boss.GetComponent<Health>();
		duel.SetActive(true);
		Scene.Tap(GlobalPointers.Instance.gameUI.missionMenu.startMissionButton);
		// Half a second lets the mission start and the duel order the boss to attack before the
		// test deals damage.
		Run(0.5f);
	}

	static Health PlayerHealth { get { return PlayerPointers.Instance.characterPointers.healthScript; } }

	// Famine's molotov: thrown at the player, it bursts (its HitObject fuse) when it lands and burns who is near.
	static GameObject MolotovPrefab()
	{
		return Prefab.Create("Molotov", go =>
		{
			go.AddComponent<PreAllocatedObject>();
			go.AddComponent<Rigidbody>();
			go.AddComponent<SphereCollider>().radius = 0.2f;
			ExplosionDamage burn = go.AddComponent<ExplosionDamage>();
			// Shifting 1 by the layer number builds a one-layer mask: if "Player" were layer 9,
			// the mask would be 512, so the burn only damages objects on that layer.
			burn.damageMask = 1 << LayerMask.NameToLayer("Player");
			burn.maxDamage = 5;
			HitObject fuse = go.AddComponent<HitObject>();
			fuse.canDestroy = true;
			fuse.healthToDestroy = 10;
			fuse.indexDestroySpriteEffect = -1;
			go.AddComponent<FamineMolotov>();
		});
	}

	// Famine, whose super power comes once, below 70 health: molotovs thrown from his hand.
	static Enemy Famine(PreAllocatedObjectManager molotovs)
	{
		return Boss(new Vector3(0, 0, -9), go =>
		{
			FamineSuperPower power = go.AddComponent<FamineSuperPower>();
			power.preAllocatedObjectManager = molotovs;
			power.healthToSuperPower = new float[] { 70 };
			power.spawnPoint = go.GetComponent<CharacterPointers>().attachmentPoints[0];
		});
	}

	[Fact]
	public void FamineTurnsInvulnerableAndLobsMolotovsUntilHisPowerRunsOut()
	{
		GameObject state = Arena();
		PreAllocatedObjectManager molotovs = Scene.Pool("Molotovs", MolotovPrefab(), 4);
		Enemy famine = Famine(molotovs);
		Health health = famine.GetComponent<Health>();
		StartDuel(state, famine);

		// The 40-point hit crosses the 70 threshold. The test expects health to stop at 69, just
		// below it, with Health and the Enemy AI switched off for the power.
		Scene.Shoot(famine, 40);
		Run(1f);
		Assert.Equal(69, health.health);
		Assert.False(health.enabled);
		Assert.False(famine.enabled);
		// While Health is disabled, this 100-point hit must leave health unchanged.
		Scene.Shoot(famine, 100);
		Assert.Equal(69, health.health);

		Run(16f);
		// The expected 15 throws exceed the pool's 4 objects, so the count is of spawns and pooled
		// molotovs are thrown more than once.
		Assert.Equal(15, molotovs.GetSpawnCount());
		Assert.True(PlayerHealth.health < PlayerHealth.maxHealth);
		Assert.False(health.enabled);
		// The power still holds after 16 seconds; one more second ends it, restoring Health, the
		// AI and the Attack type.
		Run(1f);
		Assert.True(health.enabled);
		Assert.True(famine.enabled);
		Assert.Equal(Enemy.EnemyType.Attack, famine.type);

		// His only threshold is spent: further hits just hurt him.
		Scene.Shoot(famine, 20);
		Run(1f);
		// With the power spent, 69 − 20 leaves 49, and Health stays enabled.
		Assert.Equal(49, health.health);
		Assert.True(health.enabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void FamineShotDuringHisPowerGetsDizzyAndThenFalls()
	{
		GameObject state = Arena();
		PreAllocatedObjectManager molotovs = Scene.Pool("Molotovs", MolotovPrefab(), 4);
		Enemy famine = Famine(molotovs);
		Health health = famine.GetComponent<Health>();
		StartDuel(state, famine);
		Scene.Shoot(famine, 40);
		Run(3f);
		// The spawn count is taken mid-power so the later assert can prove no throw happened once
		// he was dizzy.
		int thrown = molotovs.GetSpawnCount();

		// A 510-point hit during the power doesn't kill him: it plays the dizzy clip (Agoniza_01)
		// and stops the throwing. The second hit of the same size then kills him.
		Scene.Shoot(famine, 510);
		Run(0.2f);
		Assert.True(famine.characterPointers.animationController.animation.IsPlaying("Agoniza_01"));
		Run(3f);
		Assert.Equal(thrown, molotovs.GetSpawnCount());
		Assert.False(health.IsDeath);

		Scene.Shoot(famine, 510);
		Run(0.5f);
		Assert.True(health.IsDeath);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void PestilenceHidesBehindFourGhostsUntilTheyAreKilled()
	{
		GameObject state = Arena();
		GameObject ghost = Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack);
		CharacterPointers ghostCharacter = ghost.GetComponent<EnemyPointers>().characterPointers;
		// PestilenceSpawn sits on the ghost's character root, while its teleporter goes on the
		// animation's own object.
		ghostCharacter.gameObject.AddComponent<PestilenceSpawn>().pestilenceTeleporter = ghostCharacter.animationController.animation.gameObject.AddComponent<PestilenceTeleporter>();
		PreAllocatedObjectManager ghosts = Scene.Pool("Ghosts", ghost, 4);
		// Pooled ghosts are left active on start.
		ghosts.deactivateObjectOnStart = false;
		GameObject points = Scene.Child(state, "PestilenceSpawnPoints", Vector3.zero);
		points.SetActive(false);
		points.AddComponent<PestilenceSpawnPoints>();
		Vector3[] around = { new Vector3(-5, 0, 0), new Vector3(5, 0, 0), new Vector3(0, 0, -5), new Vector3(0, 0, 5) };
		Transform[] spawnPoints = new Transform[4];
		for (int i = 0; i < 4; i++)
			spawnPoints[i] = Scene.Child(points, "Point" + i, around[i]).transform;
		Enemy pestilence = Boss(new Vector3(0, 0, -9), go =>
		{
			PestilenceSuperPower power = go.AddComponent<PestilenceSuperPower>();
			power.preAllocatedObjectManager = ghosts;
			// Two thresholds give two phases. The 40 hit crosses 70 (health 69), and later 49 − 20
			// crosses 40, which is where the ghosts come out at spawnPoints.
			power.healthToSuperPower = new float[] { 40, 70 };
			power.pestilenceSpawnPoints = points.transform;
			power.spawnPoints = spawnPoints;
		});
		Health health = pestilence.GetComponent<Health>();
		StartDuel(state, pestilence);

		Scene.Shoot(pestilence, 40);
		Run(2f);
		Health[] clones = ghosts.GetComponentsInChildren<Health>();
		Assert.Equal(4, clones.Length);
		// The ghosts must appear away from the boss, more than one unit off.
		Assert.All(clones, c => Assert.True(Vector3.Distance(c.transform.position, pestilence.transform.position) > 1f));
		Assert.True(health.invincible);
		Scene.Shoot(pestilence, 20);
		// While invincible the 20-point hit is ignored, so health stays at 69.
		Assert.Equal(69, health.health);

		// They fight once their two seconds of apparition are over.
		Run(1.5f);
		// Only after all four ghosts die does invincibility drop: with three killed he is still
		// invincible, and the fourth frees him.
		for (int i = 0; i < 3; i++) clones[i].ApplyDamage(1000);
		Run(0.5f);
		Assert.True(health.invincible);
		clones[3].ApplyDamage(1000);
		Run(0.5f);
		Assert.False(health.invincible);
		Scene.Shoot(pestilence, 20);
		Assert.Equal(49, health.health);

		// The second time, the ghosts come out at the points around the player.
		Run(3f);
		Scene.Shoot(pestilence, 20);
		Run(2f);
		Assert.True(health.invincible);
		foreach (Transform point in spawnPoints)
			Assert.Contains(ghosts.GetComponentsInChildren<Health>(), c => Vector3.Distance(c.transform.position, point.position) < 0.5f);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// War's barrel: rolled at the player, it blows up on its fuse (its HitObject) after three seconds or when it hits him.
	static GameObject BarrelPrefab()
	{
		return Prefab.Create("Barrel", go =>
		{
			go.layer = LayerMask.NameToLayer("Barril");
			go.AddComponent<PreAllocatedObject>();
			// Gravity is off, so the barrel rolls along its thrown course without dropping.
			go.AddComponent<Rigidbody>().useGravity = false;
			go.AddComponent<SphereCollider>().radius = 0.5f;
			ExplosionDamage blast = go.AddComponent<ExplosionDamage>();
			blast.damageMask = 1 << LayerMask.NameToLayer("Player");
			blast.maxDamage = 5;
			HitObject fuse = go.AddComponent<HitObject>();
			fuse.healthToDestroy = 10;
			fuse.indexDestroySpriteEffect = -1;
			WarBarrel barrel = go.AddComponent<WarBarrel>();
			// The WarBarrel uses the same ExplosionDamage set up just above as its blast.
			barrel.molotovExplosionDamage = blast;
			barrel.sonidoBarril = go.AddComponent<AudioSource>();
		});
	}

	[Fact]
	public void WarTakesCoverInATrenchRollsBarrelsAndCallsHisMen()
	{
		GameObject state = Arena();
		PreAllocatedObjectManager barrels = Scene.Pool("Barrels", BarrelPrefab(), 3);
		PreAllocatedObjectManager soldiers = Scene.Pool("Soldiers", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 2);
		GameObject wavesGo = Scene.Child(state, "Waves", Vector3.zero);
		wavesGo.SetActive(false);
		EnemyWaves waves = wavesGo.AddComponent<EnemyWaves>();
		waves.spawnPointsParent = wavesGo.transform;
		waves.objectManager = soldiers;
		// Automatic spawning is off, so the soldiers come only when War's power starts the waves.
		// A single wave releases 2 men 0.5 s apart from the gate.
		waves.spawnAutomatically = false;
		waves.waves = new EnemyWave[] { new EnemyWave() };
		waves.waves[0].enemyCount = 2;
		waves.waves[0].spawningFrequency = 0.5f;
		SpawnPoint gate = Scene.Child(wavesGo, "Gate", new Vector3(0, 0, -16)).AddComponent<SpawnPoint>();
		wavesGo.SetActive(true);
		GameObject[] trenches = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			trenches[i] = Scene.Child(state, "Trench" + i, new Vector3(i == 0 ? -6 : 6, 0, -14));
			// Each trench is built inactive. The test expects both to stay inactive after the duel
			// starts, until the power picks one.
			trenches[i].SetActive(false);
			trenches[i].AddComponent<BoxCollider>().isTrigger = true;
			trenches[i].AddComponent<SuperPowerTrench>();
			trenches[i].SetActive(true);
		}
		Enemy war = Boss(new Vector3(0, 0, -9), go =>
		{
			WarSuperPower power = go.AddComponent<WarSuperPower>();
			power.preAllocatedObjectManager = barrels;
			power.spawnTransform = go.GetComponent<CharacterPointers>().attachmentPoints[0];
			power.healthToSuperPower = new float[] { 70 };
			power.spawnPoint = gate;
			power.trench = trenches;
			power.enemyWaves = waves;
		});
		Health health = war.GetComponent<Health>();
		// The player is made invincible so 18 seconds of barrels can't end the test early.
		PlayerHealth.invincible = true;
		StartDuel(state, war);
		Assert.All(trenches, t => Assert.False(t.activeSelf));

		Scene.Shoot(war, 40);
		Run(0.5f);
		// The power activates exactly one trench and sends War to it through goToTarget.
		GameObject trench = System.Array.Find(trenches, t => t.activeSelf);
		Assert.NotNull(trench);
		Assert.Equal(trench.transform, war.goToTarget);
		Run(3f);
		// Once War reaches the trench (within 1.5 units), the trench is switched off again, War is
		// invincible and both soldiers are out.
		Assert.False(trench.activeSelf);
		Assert.True(health.invincible);
		Assert.True(Vector3.Distance(war.transform.position, trench.transform.position) < 1.5f);
		Health[] men = soldiers.GetComponentsInChildren<Health>();
		Assert.Equal(2, men.Length);

		Run(18f);
		// With a pool of 3, the 8 expected spawns mean barrels are reused. After the power, War is
		// back to Attack and can be hurt.
		Assert.Equal(8, barrels.GetSpawnCount());
		Assert.Equal(Enemy.EnemyType.Attack, war.type);
		Assert.False(health.invincible);

		// His death takes his men with him.
		Scene.Shoot(war, 1000);
		Run(0.5f);
		Assert.All(men, m => Assert.True(m.IsDeath));
		// War's death must kill every soldier he called and deactivate the Waves object.
		Assert.False(wavesGo.activeSelf);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void DeathOfWarBlastHidesHimAfterItsDelay()
	{
		DeathOfWar death = null;
		Enemy war = null;
		EnemyWaveTests.Level(Mission.MISION_TYPE.Normal, state =>
		{
			GameObject blast = Scene.Child(state, "DeathOfWar", new Vector3(0, 0, 15));
			blast.SetActive(false);
			MultiExplosion explosion = blast.AddComponent<MultiExplosion>();
			explosion.explosionPoint = new[] { blast.transform };
			explosion.fxManager = Scene.Effects();
			death = blast.AddComponent<DeathOfWar>();
			death.hideDelay = 3;
			war = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(0, 0, 15), null);
			// Hiding War means turning off both his body renderer and his first weapon's renderer.
			death.warRenderers = new[] { war.characterPointers.characterRenderer, war.GetComponent<WeaponManager>().weapons[0].weaponRenderer };
			blast.SetActive(true);
			// At state setup the level's state sends "Explode" to the blast object, so the
			// explosion fires without a duel.
			SendMessageOnStateSetup cue = state.AddComponent<SendMessageOnStateSetup>();
			cue.reciever = blast;
			cue.message = "Explode";
		});
		Assert.True(death.warRenderers[0].enabled);
		// Effects were spawned from the 2D effects pool, while War's renderers are still on.
		Assert.True(death.GetComponent<MultiExplosion>().fxManager.Simple2DEffectsPool.GetSpawnCount() > 0);
		Run(2.5f);
		// After the wait, every listed renderer is off.
		Assert.All(death.warRenderers, r => Assert.False(r.enabled));
		Assert.Empty(EngineLoop.Exceptions);
	}
}
