/*
 * Each test builds a level with the Kid, bandits or Locos from the PlayerMovementTests and
 * WeaponTests helpers, acts as the player would (a tap on the HUD's molotov button, a drag of the
 * stick, held fire) or makes a bandit fire, steps the engine loop, and then reads the outcome from
 * health lost, a rigidbody's velocity and the pool counts of GlobalAmmunitionManager's ammo
 * profiles. A count below its idle value means a projectile is still out of the pool. Every test
 * ends by checking that the engine loop logged no exception.
 */
using UnityEngine;
using Xunit;

// Pooled projectiles (GlobalAmmunitionManager, Projectile) that burst into radius-scaled splash damage
// and force (ExplosionDamage), cluster bombs (SpawnProjectilesOnExplode), time bombs (TimeBomb) and the
// kamikaze Loco (LocoInmolar, MolotovAway, MolotovLoco).
public class ProjectileTests : GameTest
{
	/// <summary>
	/// Read through GlobalPointers on each access, so it gives the HUD of whatever level the
	/// current test has built.
	/// </summary>
	static PlayerHUDManager HUD { get { return GlobalPointers.Instance.playerHUD; } }

	/// <summary>
	/// Puts the molotov weapon with 3 rounds in slot 3 of the save; each test that uses it calls it
	/// before the level is built.
	/// </summary>
	static void ArmMolotovs()
	{
		PlayerPrefs.SetString("WeaponPath3", "MolotovWeapon");
		PlayerPrefs.SetInt("WeaponAmmo3", 3);
	}

	/// <summary>
	/// Damage taken so far; for example, max 100 and health 70 gives 30, and an untouched character
	/// gives 0.
	/// </summary>
	static float Lost(Health health)
	{
		return health.maxHealth - health.health;
	}

	[Fact]
	public void TheKidsMolotovBurstsAmongTheBanditsBurningThemByDistanceAndBlowingABarrelAway()
	{
		ArmMolotovs();
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		GlobalAmmunitionManager ammo = GlobalPointers.Instance.ammoManager;
		Health near = WeaponTests.Bandit(new Vector3(0.5f, 0, 5), 180).healthScript;
		Health far = WeaponTests.Bandit(new Vector3(3, 0, 5), 180).healthScript;
		GameObject barrel = new GameObject("Barrel");
		barrel.layer = LayerMask.NameToLayer("Barril");
		// The barrel sits left of the throw line, at x -1.5, while the bandits are at x 0.5 and x
		// 3.
		barrel.transform.position = new Vector3(-1.5f, 0.5f, 5);
		barrel.AddComponent<BoxCollider>();
		Rigidbody barrelBody = barrel.AddComponent<Rigidbody>();
		// Without gravity the barrel does not fall, so its velocity comes only from the blast
		// force.
		barrelBody.useGravity = false;
		Run(0.2f);

		Scene.Tap(HUD.molotovButon);
		Run(1f);

		Assert.True(Lost(near) > Lost(far) && Lost(far) > 0, "near lost " + Lost(near) + ", far lost " + Lost(far));
		Assert.True(barrelBody.velocity.x < 0, "barrel " + barrelBody.velocity);
		// Profile 0's pool holds 3 when idle, so a count of 3 means the thrown bottle has come
		// back.
		Assert.Equal(3, ammo.ammoProfiles[0].bulletPool.Count);
		Assert.Equal(player.characterPointers.healthScript.maxHealth, player.characterPointers.healthScript.health);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void TheKidsOwnBlastSparesHim()
	{
		ArmMolotovs();
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		// The bandit stands at z 1.8, near enough for the burst to reach the Kid at the origin.
		Health bandit = WeaponTests.Bandit(new Vector3(0.5f, 0, 1.8f), 180).healthScript;
		Run(0.2f);

		Scene.Tap(HUD.molotovButon);
		Run(1f);

		Assert.True(Lost(bandit) > 0);
		Assert.Equal(0f, Lost(player.characterPointers.healthScript));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void ABanditsBlastBurnsTheKidFullyButOtherBanditsByAThird()
	{
		// the Kid and a bandit stand either side of the thrower's line of fire, as far from where the bottle lands
		PlayerPointers player = PlayerMovementTests.Level(new Vector3(-1.8f, 0, 5.5f));
		Health bandit = WeaponTests.Bandit(new Vector3(1.2f, 0, 5.5f), 180).healthScript;
		WeaponManager thrower = WeaponTests.Bandit(new Vector3(0, 0, 10), 180, gun =>
		{
			// With rayMode off the gun fires a projectile instead of a ray.
			gun.rayMode = false;
			gun.bulletFireSpeed = 400;
			gun.power = 30;
		}).weaponManager;
		Run(0.2f);

		// Fire is on for a single engine step, so that one shot leaves.
		thrower.NPCFireToggle(true);
		EngineLoop.Step();
		thrower.NPCFireToggle(false);
		Run(1f);

		float kidLost = Lost(player.characterPointers.healthScript);
		Assert.True(kidLost > 0);
		// The bandit's loss must equal a third of the Kid's, to 3 decimal places.
		Assert.Equal(kidLost / 3, Lost(bandit), 3);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void AClusterBombScattersAsManyPelletsAsThePoolHolds()
	{
		ArmMolotovs();
		GameObject cluster = WeaponTests.Bottle("ClusterBomb", go =>
		{
			SpawnProjectilesOnExplode spawn = go.AddComponent<SpawnProjectilesOnExplode>();
			// projectileID 1 refers to the second bottle passed to Level below, the Pellet.
			spawn.triggeringProjectile = go.GetComponent<Projectile>();
			spawn.projectileID = 1;
			spawn.projectileCount = 4;
			spawn.spreadForce = new Vector2(200, 200);
			spawn.upForce = 300;
		});
		PlayerMovementTests.Level(Vector3.zero, null, new GameObject[] { cluster, WeaponTests.Bottle("Pellet") });
		GlobalAmmunitionManager ammo = GlobalPointers.Instance.ammoManager;
		Run(0.2f);

		// short frames, to look at the pellets as they leave the burst
		Scene.Tap(HUD.molotovButon);
		Run(0.1f);
		// Shortly after the throw the count is 2, because the cluster bottle is still out.
		Assert.Equal(2, ammo.ammoProfiles[0].bulletPool.Count);
		// Takes steps of 5 ms, at most 400 of them (2 s), until the cluster bottle is back in the
		// pool.
		for (int i = 0; i < 400 && ammo.ammoProfiles[0].bulletPool.Count < 3; i++) EngineLoop.Step(0.005f);
		Assert.Equal(3, ammo.ammoProfiles[0].bulletPool.Count);
		// An empty pellet pool means every pooled pellet was thrown out by the burst.
		Assert.Empty(ammo.ammoProfiles[1].bulletPool);
		Projectile[] pellets = System.Array.FindAll(ammo.GetComponentsInChildren<Projectile>(), p => p.name.StartsWith("Pellet"));
		Assert.All(pellets, p => Assert.False(p.GetRigidbody().isKinematic));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void ATimeBombThatHitsABanditBurstsASecondLater()
	{
		ArmMolotovs();
		GameObject timeBomb = WeaponTests.Bottle("TimeBomb", go =>
		{
			// With both of these flags off, only the TimeBomb component can make the bottle burst.
			go.GetComponent<Projectile>().explodeOnImpact = false;
			go.GetComponent<Projectile>().explodeOnTimeout = false;
			TimeBomb bomb = go.AddComponent<TimeBomb>();
			bomb.triggerOnHit = true;
			bomb.time = 1;
		});
		PlayerMovementTests.Level(Vector3.zero, null, new GameObject[] { timeBomb });
		Health bandit = WeaponTests.Bandit(new Vector3(0.5f, 0, 3), 180).healthScript;
		GlobalAmmunitionManager ammo = GlobalPointers.Instance.ammoManager;
		Run(0.2f);

		Scene.Tap(HUD.molotovButon);
		// Up to 60 steps, stopping at the first step in which the bandit loses health.
		for (int i = 0; i < 60 && bandit.health == bandit.maxHealth; i++) EngineLoop.Step();
		Assert.True(Lost(bandit) > 0);

		Run(0.8f);
		// At 0.8 s the fuse of 1 second has not yet burned out, so the bottle is still out; at 1.2
		// s it has burst and is back.
		Assert.Equal(2, ammo.ammoProfiles[0].bulletPool.Count);
		Run(0.4f);
		Assert.Equal(3, ammo.ammoProfiles[0].bulletPool.Count);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The kamikaze Loco: a bandit with a lit molotov (MolotovAway + its blast) and a fuse trigger around him.
	static CharacterPointers Loco(Vector3 position, float health, out Renderer bottle)
	{
		// A lambda cannot assign an out parameter, so the renderer is captured here and copied to
		// `bottle` after the call.
		Renderer bottleRenderer = null;
		CharacterPointers loco = WeaponTests.Bandit(position, 180, gun =>
		{
			// The gun's parent is the character object.
			GameObject go = gun.transform.parent.gameObject;
			go.GetComponent<Health>().health = go.GetComponent<Health>().maxHealth = health;
			MolotovLoco molotovLoco = go.AddComponent<MolotovLoco>();
			molotovLoco.gritoLoco = go.AddComponent<AudioSource>();

			GameObject molotov = Scene.Child(go, "Molotov", new Vector3(0, 1.5f, 0.5f));
			// The object stays inactive while it is wired and is enabled again once its fields are
			// set, as Scene.Character does.
			molotov.SetActive(false);
			MolotovAway away = molotov.AddComponent<MolotovAway>();
			away.molotov = Scene.Child(molotov, "Bottle", Vector3.zero).transform;
			bottleRenderer = away.molotov.gameObject.AddComponent<MeshRenderer>();
			away.mecha = Scene.Child(molotov, "Fuse", Vector3.zero).AddComponent<ParticleEmitter>();
			away.mecha.emit = true;
			molotov.AddComponent<WeaponEffect>().detonatorExplosion = true;
			ExplosionDamage blast = molotov.AddComponent<ExplosionDamage>();
			blast.radius = 4;
			blast.maxDamage = 40;
			// Only the Player layer takes damage from this blast.
			blast.damageMask = 1 << LayerMask.NameToLayer("Player");
			molotov.SetActive(true);

			GameObject fuse = Scene.Child(go, "FuseTrigger", Vector3.zero);
			fuse.SetActive(false);
			fuse.layer = LayerMask.NameToLayer("Ignore Raycast");
			SphereCollider trigger = fuse.AddComponent<SphereCollider>();
			trigger.isTrigger = true;
			// The fuse trigger reaches 2 units around the Loco, while the blast reaches 4.
			trigger.radius = 2;
			LocoInmolar inmolar = fuse.AddComponent<LocoInmolar>();
			inmolar.molotovAway = away;
			molotovLoco.locoInmolar = inmolar;
			fuse.SetActive(true);
		});
		bottle = bottleRenderer;
		return loco;
	}

	[Fact]
	public void TheLocoBlowsHimselfUpOnceWhenTheKidComesClose()
	{
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Health kid = player.characterPointers.healthScript;
		Renderer bottle;
		Loco(new Vector3(0, 0, 6), 100, out bottle);
		Run(0.2f);

		// Holds the stick dragged upward, which walks the Kid toward the Loco at z 6.
		Scene.Stick(new Vector2(100, 100), new Vector2(0, 100));
		for (int i = 0; i < 60 && kid.health == kid.maxHealth; i++) EngineLoop.Step();
		float burnt = Lost(kid);
		Assert.True(burnt > 0);
		Assert.False(bottle.enabled);

		// Setting no touches lifts the finger before the next drag.
		Input.SetTouches();
		Scene.Stick(new Vector2(100, 100), new Vector2(0, -100));
		Run(1f);
		Scene.Stick(new Vector2(100, 100), new Vector2(0, 100));
		Run(1f);
		// Walking away and coming back again adds no damage, so the Loco blew up only once.
		Assert.Equal(burnt, Lost(kid));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void ALocoShotDeadStillBlowsUp()
	{
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Health kid = player.characterPointers.healthScript;
		Renderer bottle;
		// At z 3.5 the Kid is outside the fuse trigger's radius of 2 but inside the blast's radius
		// of 4, and health 1 lets a single shot kill the Loco.
		CharacterPointers loco = Loco(new Vector3(0, 0, 3.5f), 1, out bottle);
		Run(0.2f);

		WeaponTests.HoldFire();
		Run(0.5f);

		Assert.True(loco.healthScript.IsDeath);
		Assert.False(bottle.enabled);
		Assert.True(Lost(kid) > 0);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
