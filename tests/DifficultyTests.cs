using UnityEngine;
using Xunit;

// Enemies, objects and bosses toughened by the chosen difficulty and the level's multipliers.
public class DifficultyTests : GameTest
{
	// On Hard, an adventure level's enemies come out of their pool with the level's hard multiplier, and half
	// as much again, on their health and on their gun's power.
	[Fact]
	public void HardAdventureToughensPooledEnemies()
	{
		// Hard makes the level use its Hard multiplier (3) and then adds half again on top.
		GameState.Instance.difficulty = GameState.DIFFICULY.HARD;
		Level();
		CharacterPointers bandit = Spawn();
		// The stats are read after half a second of running, not straight out of the pool.
		Run(0.5f);

		// Health is 100 × 3 × 1.5 = 450.
		Assert.Equal(100 * 3 * 1.5f, bandit.healthScript.maxHealth);
		// He starts at full health after scaling, so health is raised along with maxHealth.
		Assert.Equal(bandit.healthScript.maxHealth, bandit.healthScript.health);
		// The revolver's power is 5 × 3 × 1.5 = 22.5.
		Assert.Equal(5 * 3 * 1.5f, bandit.weaponManager.weapons[0].power);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Survival scales by the level multiplier alone, whatever the difficulty; a scene without a
	// LevelStateController leaves its enemies as built, however often the pool hands them out again.
	[Fact]
	public void SurvivalScalesAsNormalAndNoLevelScalesNothing()
	{
		GameState.Instance.difficulty = GameState.DIFFICULY.HARD;
		GameState.Instance.gameMode = GameState.GAME_MODE.SURVIVAL_QUICKPLAY;
		Level();
		CharacterPointers bandit = Spawn();
		Run(0.5f);
		// Survival uses the plain multiplier 2 even on Hard: 100 × 2 = 200 health and 5 × 2 = 10
		// power.
		Assert.Equal(100 * 2f, bandit.healthScript.maxHealth);
		Assert.Equal(5 * 2f, bandit.weaponManager.weapons[0].power);

		GameState.Instance.gameMode = GameState.GAME_MODE.ADVENTURE;
		// This scene gets only cameras and a player, with no level state, so nothing should scale
		// its enemies.
		Scene.Load("Fort");
		Scene.Cameras();
		Scene.Player(Vector3.zero);
		Reuse(reused =>
		{
			Assert.Equal(100f, reused.healthScript.maxHealth);
			Assert.Equal(5f, reused.weaponManager.weapons[0].power);
		});
		Assert.Empty(EngineLoop.Exceptions);
	}

	// On Easy, an adventure level's enemies fire at half power, however often the pool hands them out again.
	[Fact]
	public void EasyAdventureHalvesPooledEnemiesGunsOnce()
	{
		GameState.Instance.difficulty = GameState.DIFFICULY.EASY;
		Level();
		// The power is 5 × 0.5 = 2.5 on every hand-out. If the halving stacked, the later reads
		// would be 1.25 and 0.625.
		Reuse(bandit => Assert.Equal(5 * 0.5f, bandit.weaponManager.weapons[0].power));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// On Hard, a destructible object takes a fifth more damage to break, the molotovs of Famine and the
	// barrels of War hit twice as hard (after the level multiplier), and Famine's super-power thresholds triple.
	[Fact]
	public void HardToughensObjectsAndBosses()
	{
		GameState.Instance.difficulty = GameState.DIFFICULY.HARD;
		Level();
		HitObject crate = Build<HitObject>("Crate", c => c.canDestroy = true);
		GameObject molotov = Prefab.Create("FamineMolotov", go => {
			go.AddComponent<Rigidbody>();
			go.AddComponent<ExplosionDamage>().maxDamage = 10;
			go.AddComponent<PreAllocatedObject>();
			go.AddComponent<FamineMolotov>();
		});
		// The pool is built before Run, so its molotov is there when the level scales objects.
		PreAllocatedObjectManager molotovs = Scene.Pool("FamineMolotovs", molotov, 1);
		WarBarrel barrel = Build<WarBarrel>("Barrel", b => {
			b.gameObject.AddComponent<Rigidbody>();
			b.gameObject.AddComponent<PreAllocatedObject>();
			b.gameObject.AddComponent<HitObject>();
			b.molotovExplosionDamage = b.gameObject.AddComponent<ExplosionDamage>();
			b.molotovExplosionDamage.maxDamage = 10;
			b.sonidoBarril = b.gameObject.AddComponent<AudioSource>();
		});
		FamineSuperPower famine = Scene.Actor("Famine", new Vector3(20, 0, 20)).gameObject.AddComponent<FamineSuperPower>();
		famine.healthToSuperPower = new float[] { 300, 600 };
		Run(0.5f);

		// Damage adds up across hits. 30 leaves the crate standing and 30 + 6 = 36 breaks it, so
		// the Hard threshold lies above 30 and at most 36.
		Hit(crate, 30);
		Assert.False(crate.IsDestroyed);
		Hit(crate, 6);
		Assert.True(crate.IsDestroyed);
		// These objects scale by the plain multiplier 2, not the Hard 3, then double: 10 × 2 × 2 =
		// 40.
		Assert.Equal(10 * 2 * 2f, molotovs.GetObject(0).GetComponent<ExplosionDamage>().maxDamage);
		Assert.Equal(10 * 2 * 2f, barrel.molotovExplosionDamage.maxDamage);
		// Each threshold triples: 300 × 3 = 900 and 600 × 3 = 1800.
		Assert.Equal(new float[] { 900, 1800 }, famine.healthToSuperPower);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A level with the player, multiplier 2 (3 on Hard).
	static void Level()
	{
		Scene.LevelWithPlayer(LevelState.LEVEL.JERICO, l => {
			l.levelDifficuly = 2;
			l.levelDifficultyHard = 3;
		});
	}

	// A bandit (100 health, a revolver of power 5) taken from the level's pool, as a spawn point does.
	static CharacterPointers Spawn()
	{
		PreAllocatedObjectManager pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 1);
		EngineLoop.Step();
		return pool.GetObject(0).GetComponent<EnemyPointers>().characterPointers;
	}

	// A pool of one bandit handed out three times, as a spawn point reuses it; `check` looks at him each time.
	static void Reuse(System.Action<CharacterPointers> check)
	{
		PreAllocatedObjectManager pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), 1);
		EngineLoop.Step();
		for (int reuse = 0; reuse < 3; reuse++)
		{
			CharacterPointers bandit = pool.GetObject(0).GetComponent<EnemyPointers>().characterPointers;
			Run(0.5f);
			check(bandit);
			// Recycling returns him to the pool, so the next GetObject(0) hands out the same
			// bandit.
			bandit.charDeathScript.preAllocationManager.ReclycleObject();
		}
	}

	/// <summary>
	/// The object stays inactive while `set` runs, so the component's Awake sees the fields it
	/// sets.
	/// </summary>
	static T Build<T>(string name, System.Action<T> set) where T : MonoBehaviour
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		T component = go.AddComponent<T>();
		set(component);
		go.SetActive(true);
		return component;
	}

	static void Hit(HitObject target, float power)
	{
		ProjectileHitInfo hit = new ProjectileHitInfo();
		hit.power = power;
		// This reaches HitWithProjectile on every component of the object, the way a projectile
		// hit does.
		target.SendMessage("HitWithProjectile", hit);
	}
}
