/*
 * Tests that place enemies of each type in a running town level with the player at the origin,
 * advance the engine with Run and then check where the enemies stand, which type they have
 * switched to, how many revolver bullets they have fired and whether the player lost health. The
 * helpers share the level setup of EnemyWaveTests, measure distance on the ground plane and move
 * the player by setting his transform. Every test ends by asserting that the engine loop recorded
 * no exception.
 */
using UnityEngine;
using Xunit;

// Enemies driven by the BLEnemy Behave trees, the game's Enemy being the agent.
public class EnemyAiTests : GameTest
{
	// A running level with the player at the origin, the camera following him.
	public static GameObject Level()
	{
		// A Normal mission with no build step, so the returned object is the level's normal state,
		// to which tests attach children such as patrol targets and the tower.
		return EnemyWaveTests.Level(Mission.MISION_TYPE.Normal, null);
	}

	static float Distance(Component a, Vector3 b)
	{
		// Height is dropped so only ground distance counts; for example, an enemy at (3, 1, 4) is
		// 5 from the origin.
		Vector3 d = a.transform.position - b;
		d.y = 0;
		return d.magnitude;
	}

	/// <summary>
	/// Read again on each use, so it reflects the player's health at that moment.
	/// </summary>
	static Health PlayerHealth { get { return PlayerPointers.Instance.characterPointers.healthScript; } }

	static void WalkPlayerTo(Vector3 position)
	{
		// Moves the player at once; any trigger or sight check sees the new position only on the
		// following Run.
		PlayerPointers.Instance.playerTransform.position = position;
	}

	static int BulletsSpent(Enemy enemy)
	{
		// Bullets fired from the first weapon since its cartridge was last full; it reads 0 for a
		// full cartridge, so it drops back to 0 after a reload, which the reload test relies on.
		Weapon revolver = enemy.GetComponent<WeaponManager>().weapons[0];
		return revolver.cartridgeSize - revolver.readyBulletCount;
	}

	[Fact]
	public void AttackEnemyChasesAndShootsThePlayer()
	{
		Level();
		// The enemy starts 15 units behind the player, so being within 10 after four seconds means
		// it closed in by at least 5.
		Enemy enemy = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(0, 0, -15), null);
		Run(4f);

		Assert.True(Distance(enemy, Vector3.zero) <= 10f);
		Assert.True(PlayerHealth.health < PlayerHealth.maxHealth);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void AttackEnemyHoldsFireWhileItReloads()
	{
		Level();
		Enemy enemy = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(0, 0, -9), null);
		// After 4.5 seconds five bullets are gone; during the next 4.5 seconds the player's health
		// must not change while the count returns to 0, and firing must resume within 1.5 seconds
		// after that.
		Run(4.5f);
		Assert.Equal(5, BulletsSpent(enemy));
		float health = PlayerHealth.health;
		Run(4.5f);
		Assert.Equal(health, PlayerHealth.health);
		Assert.Equal(0, BulletsSpent(enemy));
		Run(1.5f);
		Assert.True(PlayerHealth.health < health);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void PatrolEnemyWalksItsTargetsInTurnUntilItSeesThePlayer()
	{
		GameObject state = Level();
		Vector3 a = new Vector3(30, 0, 10), b = new Vector3(40, 0, 0);
		Transform[] targets = { Scene.Child(state, "PatrolA", a).transform, Scene.Child(state, "PatrolB", b).transform };
		Enemy enemy = Scene.PlaceEnemy(Enemy.EnemyType.Patrol, new Vector3(30, 0, 0), e => e.patrolTargets = targets);
		// Checkpoints at 4, 8, 15 and 24 seconds: the enemy reaches b first, is still there four
		// seconds later, then stands at a and is back at b; a and b lie about 14.1 apart.
		Run(4f);
		Assert.True(Distance(enemy, b) < 0.5f);
		Run(4f);
		Assert.True(Distance(enemy, b) < 0.5f);
		Run(7f);
		Assert.True(Distance(enemy, a) < 0.5f);
		Run(9f);
		Assert.True(Distance(enemy, b) < 0.5f);
		Assert.Equal(Enemy.EnemyType.Patrol, enemy.type);

		// Within one second of the player appearing at (30, 0, -10), the patrol switches to the
		// Attack type.
		WalkPlayerTo(new Vector3(30, 0, -10));
		Run(1f);
		Assert.Equal(Enemy.EnemyType.Attack, enemy.type);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The objective the enemies attack: a tower with two sides, found by GlobalPointers.
	static Transform[] Tower(GameObject state)
	{
		GameObject tower = Scene.Child(state, "Tower", new Vector3(-30, 0, 0));
		Transform[] sides = { Scene.Child(tower, "Left", new Vector3(-10, 0, 0)).transform, Scene.Child(tower, "Right", new Vector3(10, 0, 0)).transform };
		GameObject targets = Scene.Child(state, "AttackTargets", Vector3.zero);
		// Kept inactive while the target list is set, so AttackTarget wakes up with its list
		// already filled; Scene.Pointers then runs with the targets object in the scene.
		targets.SetActive(false);
		targets.AddComponent<AttackTarget>().targets = new[] { tower.transform };
		targets.SetActive(true);
		Scene.Pointers();
		return sides;
	}

	[Fact]
	public void AttackTargetEnemiesSpreadOverTheObjectiveAndShootIt()
	{
		GameObject state = Level();
		Transform[] sides = Tower(state);
		// The two enemies start 2 units apart; after ten seconds the first must be near the left
		// side and the second near the right, and both must have fired.
		Enemy first = Scene.PlaceEnemy(Enemy.EnemyType.AttackTarget, new Vector3(-30, 0, 25), e => e.attackTargetAutomatically = true);
		Enemy second = Scene.PlaceEnemy(Enemy.EnemyType.AttackTarget, new Vector3(-28, 0, 25), e => e.attackTargetAutomatically = true);
		Run(10f);

		Assert.True(Distance(first, sides[0].position) <= 10f);
		Assert.True(Distance(second, sides[1].position) <= 10f);
		Assert.True(BulletsSpent(first) > 0);
		Assert.True(BulletsSpent(second) > 0);

		// Hit while the player is in sight, it turns on the player.
		WalkPlayerTo(new Vector3(-40, 0, 12));
		// One point of damage is enough: only the enemy that was hit turns on the player, and the
		// other keeps the AttackTarget type.
		first.GetComponent<Health>().ApplyDamage(1);
		Run(3f);
		Assert.Equal(Enemy.EnemyType.Attack, first.type);
		Assert.Equal(Enemy.EnemyType.AttackTarget, second.type);
		Assert.True(Distance(first, new Vector3(-40, 0, 12)) <= 10f);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void WaveAttackTargetTriggerSendsTheWaveAtTheObjective()
	{
		GameObject state = Level();
		Transform[] sides = Tower(state);
		// A pool of two feeding one wave of two enemies spawned half a second apart at (-30, 0,
		// -25); after three seconds both stand on the spawn point.
		PreAllocatedObjectManager pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 2);
		GameObject wavesGo = Scene.Child(state, "Waves", Vector3.zero);
		wavesGo.SetActive(false);
		EnemyWaves waves = wavesGo.AddComponent<EnemyWaves>();
		waves.spawnPointsParent = wavesGo.transform;
		waves.objectManager = pool;
		waves.waves = new EnemyWave[] { new EnemyWave() };
		waves.waves[0].enemyCount = 2;
		waves.waves[0].spawningFrequency = 0.5f;
		Scene.Child(wavesGo, "SpawnPoint", new Vector3(-30, 0, -25)).AddComponent<SpawnPoint>();
		wavesGo.SetActive(true);
		GameObject trigger = Scene.Child(state, "Trigger", new Vector3(10, 0, 0));
		trigger.SetActive(false);
		trigger.AddComponent<BoxCollider>().isTrigger = true;
		trigger.AddComponent<WaveAttackTargetTrigger>().enemyPool = pool.gameObject;
		trigger.SetActive(true);
		Run(3f);
		Enemy[] enemies = pool.GetComponentsInChildren<Enemy>();
		Assert.Equal(2, enemies.Length);
		Assert.All(enemies, e => Assert.True(Distance(e, new Vector3(-30, 0, -25)) < 0.5f));

		WalkPlayerTo(new Vector3(10, 0, 0));
		Run(10f);
		Assert.False(trigger.activeSelf);
		Assert.All(enemies, e => Assert.Equal(Enemy.EnemyType.AttackTarget, e.type));
		// Either enemy may take either side, so each side is checked against both enemies.
		Assert.True(Distance(enemies[0], sides[0].position) <= 10f || Distance(enemies[1], sides[0].position) <= 10f);
		Assert.True(Distance(enemies[0], sides[1].position) <= 10f || Distance(enemies[1], sides[1].position) <= 10f);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void EnemyWakesUpWhenItsDialogEnds()
	{
		GameObject state = Level();
		// Placed as Patrol with its AI and health disabled, so for three seconds it stays put and
		// cannot hurt the player; the dialog's end then makes it an Attack enemy with health
		// enabled.
		Enemy enemy = Scene.PlaceEnemy(Enemy.EnemyType.Patrol, new Vector3(0, 0, -15), e =>
		{
			e.enabled = false;
			e.characterPointers.healthScript.enabled = false;
		});
		GameObject dialog = Scene.Child(state, "Dialog", Vector3.zero);
		dialog.SetActive(false);
		dialog.AddComponent<EnableEnemyAiOnDialogEnd>().enemy = enemy;
		dialog.SetActive(true);
		Run(3f);
		Assert.True(Distance(enemy, new Vector3(0, 0, -15)) < 0.1f);
		Assert.Equal(PlayerHealth.maxHealth, PlayerHealth.health);

		dialog.SendMessage("DialogOver");
		Run(4f);
		Assert.Equal(Enemy.EnemyType.Attack, enemy.type);
		Assert.True(enemy.GetComponent<Health>().enabled);
		Assert.True(Distance(enemy, Vector3.zero) <= 10f);
		Assert.True(PlayerHealth.health < PlayerHealth.maxHealth);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void PooledEnemyIsInvulnerableUntilTheCameraSeesIt()
	{
		Level();
		// A pool of one; the short run lets the pool fill before one enemy is taken out of it.
		PreAllocatedObjectManager pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 1);
		Run(0.1f);
		Health enemy = pool.GetRandomObject().GetComponentInChildren<Health>();
		enemy.transform.position = new Vector3(0, 0, -30);
		Run(1f);
		// At (0, 0, -30) with the player at the origin, 1000 damage does not kill it; once the
		// player and his following camera move to z = -38, the same damage does.
		enemy.ApplyDamage(1000);
		Assert.False(enemy.IsDeath);

		WalkPlayerTo(new Vector3(0, 0, -38));
		Run(0.5f);
		enemy.ApplyDamage(1000);
		Assert.True(enemy.IsDeath);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void GoToTargetEnemyWalksToItsTargetAndForgetsIt()
	{
		GameObject state = Level();
		Transform trench = Scene.Child(state, "Trench", new Vector3(30, 0, 10)).transform;
		Enemy walker = Scene.PlaceEnemy(Enemy.EnemyType.GoToTarget, new Vector3(30, 0, 0), e => e.goToTarget = trench);
		// With no goToTarget set, this enemy must stay within 0.1 of its start, while the other
		// reaches the trench and has its target cleared to null.
		Enemy idle = Scene.PlaceEnemy(Enemy.EnemyType.GoToTarget, new Vector3(-30, 0, 0), null);
		Run(6f);
		Assert.True(Distance(walker, trench.position) < 0.5f);
		Assert.Null(walker.goToTarget);
		Assert.True(Distance(idle, new Vector3(-30, 0, 0)) < 0.1f);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void KamikazeRunsAtThePlayerAndBlowsUp()
	{
		Level();
		Enemy enemy = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(0, 0, -15), e =>
		{
			e.kamikaze = true;
			// A shoot distance of 2 makes the kamikaze close right in; the explosion damage is
			// masked to the Player layer, so only the player is hurt.
			e.shootDistance = 2;
			e.shootLookDistance = false;
			GameObject go = e.gameObject;
			Transform hand = e.characterPointers.attachmentPoints[0];
			Prefab.Create("Molotov", molotov =>
			{
				molotov.transform.parent = hand;
				molotov.AddComponent<MeshRenderer>();
				MolotovAway away = go.AddComponent<MolotovAway>();
				away.molotov = molotov.transform;
				away.mecha = molotov.AddComponent<ParticleEmitter>();
			});
			go.AddComponent<WeaponEffect>().detonatorExplosion = true;
			go.AddComponent<ExplosionDamage>().damageMask = 1 << LayerMask.NameToLayer("Player");
		});
		Run(3f);
		// At three seconds the molotov in its hand is shown and the player is unhurt; by five
		// seconds it is hidden and the player has lost health.
		Assert.True(enemy.GetComponent<MolotovAway>().molotov.renderer.enabled);
		Assert.Equal(PlayerHealth.maxHealth, PlayerHealth.health);
		Run(2f);

		Assert.False(enemy.GetComponent<MolotovAway>().molotov.renderer.enabled);
		Assert.True(PlayerHealth.health < PlayerHealth.maxHealth);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void ShootingEnemiesBackOffAndSidestep()
	{
		GameObject floor = Scene.Child(Level(), "Floor", new Vector3(0, -0.5f, 0));
		floor.layer = LayerMask.NameToLayer("Floor");
		// A 200 by 200 box on the Floor layer gives the enemies ground to step back and sideways
		// onto.
		floor.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		Enemy backer = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(0, 0, -4), e => e.moveBackward = true);
		Enemy strafer = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(6, 0, -6), e => e.moveLeftRight = true);
		Run(2f);
		// The backer starts 4 units from the player and must be more than 6 away after two
		// seconds, then hold within 0.1 of that spot; the strafer's x must stray more than 1 from
		// 6.
		Assert.True(Distance(backer, Vector3.zero) > 6f);
		Assert.True(Mathf.Abs(strafer.transform.position.x - 6) > 1f);
		Vector3 backedTo = backer.transform.position;
		Run(2f);
		Assert.True(Distance(backer, backedTo) < 0.1f);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void EnemyLeftFarBehindDespawns()
	{
		Level();
		Enemy enemy = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(0, 0, -9), e => e.despawnWithDistance = true);
		Run(1f);
		WalkPlayerTo(new Vector3(0, 0, 30));
		// With the player at z = 30 the enemy is still alive; at z = 60 it counts as dead.
		Run(1f);
		Assert.False(enemy.GetComponent<Health>().IsDeath);
		WalkPlayerTo(new Vector3(0, 0, 60));
		Run(1f);
		Assert.True(enemy.GetComponent<Health>().IsDeath);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
