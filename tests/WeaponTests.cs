/*
 * Loads the player's test level through PlayerMovementTests.Level with weapons chosen in
 * PlayerPrefs. The tests drive the fire stick, the HUD slot buttons and the molotov button, then
 * check bullets, ammo, heat, HUD icons and labels, and the thrown bottle. Bandit, Bottle,
 * AmmoPools and HoldFire are internal, so other tests can build the same targets, molotov pools
 * and firing input. Shown counts the HUD icons that are not hidden, which the tests compare with
 * the ready bullets of the weapon in hand.
 */
using UnityEngine;
using Xunit;

// The Kid's weapons (loaded from Resources "Weapons/..." by the save), fired from the fire joystick,
// switched by the HUD slot buttons, and the molotov thrown by a tap or dragged to a target.
public class WeaponTests : GameTest
{
	// A bandit standing still (no AI) at `position`, turned `facing` degrees, his revolver in hand (idle until
	// his WeaponManager is told to fire; `gun` sets it up), not pooled: he stays where he dies.
	internal static CharacterPointers Bandit(Vector3 position, float facing, System.Action<Weapon> gun = null)
	{
		// The bandit is activated only at the end, after this callback, the pointers call and the
		// turn, so his components wake with these settings.
		CharacterPointers bandit = Scene.Character("Bandit", position, true, go =>
		{
			go.tag = "Enemy";
			go.layer = LayerMask.NameToLayer("Enemy");
			CharacterGroundFX groundFX = go.AddComponent<CharacterGroundFX>();
			// Footprints are placed from the two hip joints of the CowBoy rig the character is
			// built on.
			groundFX.leftFootprintLayer = go.transform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroLeftHipJoint");
			groundFX.rightFootprintLayer = go.transform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroRightHipJoint");
			RadarTargetController radar = go.AddComponent<RadarTargetController>();
			radar.radarTarget = Scene.Child(go, "RadarTarget", Vector3.zero);
			radar.radarTarget.AddComponent<RadarTarget>();
			go.GetComponent<CharacterDeath>().reclycleOnDeath = false;
			GameObject revolver = Scene.Child(go, "Revolver", new Vector3(0.3f, 1.2f, 0.3f));
			// The revolver is kept inactive while its Weapon fields are set, so it wakes already
			// configured.
			revolver.SetActive(false);
			revolver.layer = go.layer;
			Weapon weapon = revolver.AddComponent<Weapon>();
			weapon.weaponRenderer = revolver.AddComponent<MeshRenderer>();
			weapon.cannonStart = Scene.Child(revolver, "CannonStart", Vector3.zero).transform;
			weapon.cannonEnd = Scene.Child(revolver, "CannonEnd", new Vector3(0, 0, 0.3f)).transform;
			weapon.rayMode = true;
			weapon.rayLength = 12;
			weapon.bulletBurstCount = 1;
			weapon.infiniteAmmo = true;
			weapon.rateOfFire = 1;
			// Only the Player layer takes his bullets, so his shots can hurt the Kid but not other
			// enemies.
			weapon.damageMask = 1 << LayerMask.NameToLayer("Player");
			weapon.weaponLevelSettings = new WeaponUpgradeSettings[0];
			if (gun != null) gun(weapon);
			revolver.SetActive(true);
			go.GetComponent<WeaponManager>().weapons[0] = weapon;
		});
		// Invokes the WeaponManager's GetCharacterPointers by name once the body is built.
		Scene.Call(bandit.weaponManager, "GetCharacterPointers");
		bandit.characterGroundFX = bandit.GetComponent<CharacterGroundFX>();
		// A facing of 180 turns him toward -z, so a bandit at z = 6 faces the Kid at the origin.
		bandit.transform.eulerAngles = new Vector3(0, facing, 0);
		bandit.gameObject.SetActive(true);
		return bandit;
	}

	// A molotov bottle as the level's ammunition pools hold it: it bursts on impact (or when its time is up) and
	// burns the characters around; `more` adds to it.
	internal static GameObject Bottle(string name, System.Action<GameObject> more = null)
	{
		return Prefab.Create(name, go =>
		{
			go.AddComponent<MeshRenderer>();
			go.AddComponent<SphereCollider>().radius = 0.2f;
			go.AddComponent<Rigidbody>();
			Projectile projectile = go.AddComponent<Projectile>();
			projectile.SendExplosionMessage = true;
			projectile.explodeOnTimeout = true;
			ExplosionDamage explosion = go.AddComponent<ExplosionDamage>();
			explosion.radius = 4;
			// The burst hurts the Kid, enemies and objects on the Barril layer alike, within 4
			// units.
			explosion.damageMask = (1 << LayerMask.NameToLayer("Player")) | (1 << LayerMask.NameToLayer("Enemy")) | (1 << LayerMask.NameToLayer("Barril"));
			if (more != null) more(go);
		});
	}

	// The level's ammunition manager, a pool of 3 for each profile (0: the molotov bottles), and the floor.
	internal static GlobalAmmunitionManager AmmoPools(params GameObject[] profiles)
	{
		GameObject go = new GameObject("Ammunition");
		// Kept inactive while its profiles are filled, so the manager wakes with them. Each
		// profile's pool holds 3 bottles, which the molotov test sees drop to 2 after one throw.
		go.SetActive(false);
		GlobalAmmunitionManager ammo = go.AddComponent<GlobalAmmunitionManager>();
		ammo.ammoProfiles = new Ammunition[profiles.Length];
		for (int i = 0; i < profiles.Length; i++)
		{
			ammo.ammoProfiles[i] = new Ammunition();
			ammo.ammoProfiles[i].prefab = profiles[i];
			ammo.ammoProfiles[i].bulletPoolSize = 3;
		}
		go.SetActive(true);

		GameObject floor = new GameObject("Floor");
		floor.layer = LayerMask.NameToLayer("Floor");
		// The 100 x 1 x 100 box centred at y = -0.5 has its top face at y = 0, the ground a
		// Floor-only molotov aim ray can hit.
		floor.transform.position = new Vector3(0, -0.5f, 0);
		floor.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
		return ammo;
	}

	// Holds the fire stick pushed up: aiming straight ahead.
	internal static void HoldFire()
	{
		// A touch at screen point (800, 150), moved 100 pixels up.
		Scene.Stick(new Vector2(800, 150), new Vector2(0, 100));
	}

	static int Shown(GameObject icons)
	{
		int shown = 0;
		foreach (PackedSprite icon in icons.GetComponentsInChildren<PackedSprite>())
			if (!icon.IsHidden()) shown++;
		return shown;
	}

	static PlayerHUDManager HUD { get { return GlobalPointers.Instance.playerHUD; } }

	[Fact]
	public void FireStickShootsThePistolAtTheBanditAndTheHUDCountsTheBullets()
	{
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Health bandit = Bandit(new Vector3(0, 0, 6), 180).healthScript;
		Run(0.2f);
		// A full pistol clip shows all 6 bullet icons before any shot.
		Assert.Equal(6, Shown(HUD.hudBullets.bulletsParent));

		HoldFire();
		Run(0.2f);

		Weapon pistol = player.weaponManager.weapons[0];
		Assert.Equal("Pistol(Clone)", pistol.name);
		// 0.2 s of holding fire is enough to hit the bandit 6 units ahead and spend part of the
		// clip, and the icons follow the ready bullets.
		Assert.True(bandit.health < bandit.maxHealth, "bandit health " + bandit.health);
		Assert.True(pistol.readyBulletCount < 6);
		Assert.Equal(pistol.readyBulletCount, Shown(HUD.hudBullets.bulletsParent));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void SlotButtonsSwitchOnlyToWeaponsTheKidOwns()
	{
		PlayerPrefs.SetString("WeaponPath1", "Shotgun");
		PlayerPrefs.SetInt("WeaponAmmo1", 10);
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		WeaponManager weapons = player.weaponManager;

		// slot 3 still holds the shop's dummy gattling gun: its button is off
		Assert.False(HUD.weaponButon3.controlIsEnabled);
		Scene.Tap(HUD.weaponButon3);
		Assert.Equal(0, weapons.currentWeapon);

		Scene.Tap(HUD.weaponButon2);
		Assert.Equal(1, weapons.currentWeapon);
		Assert.True(weapons.weapons[1].IsVisible() && !weapons.weapons[0].IsVisible());
		Assert.Equal("10", HUD.weapon2AmmoLabel.Text);
		// The shotgun's HUD shows shell icons, 4 of them, and no bullet icons.
		Assert.Equal(4, Shown(HUD.hudBullets.shellsParent));
		Assert.Equal(0, Shown(HUD.hudBullets.bulletsParent));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void AnEmptyClipReloadsOnceTheKidStopsFiring()
	{
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Weapon pistol = player.weaponManager.weapons[0];

		HoldFire();
		// Steps frame by frame until the clip is empty. The loop is bounded at 150 frames so it
		// ends even if the clip never empties, and the assert then reports the failure.
		for (int i = 0; i < 150 && pistol.readyBulletCount > 0; i++) EngineLoop.Step();
		Assert.Equal(0, pistol.readyBulletCount);
		Assert.False(HUD.hudBullets.reloadBulletsLabel.IsHidden());

		// Called with no touches, this lifts the fire stick. The reload happens only after firing
		// stops, and 3 s bring the clip back to 6.
		Input.SetTouches();
		Run(3f);
		Assert.Equal(6, pistol.readyBulletCount);
		Assert.Equal(6, Shown(HUD.hudBullets.bulletsParent));
		Assert.True(HUD.hudBullets.reloadBulletsLabel.IsHidden());
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void AShotgunOutOfShellsFallsBackToThePistol()
	{
		PlayerPrefs.SetString("WeaponPath1", "Shotgun");
		PlayerPrefs.SetInt("WeaponAmmo1", 1);
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		WeaponManager weapons = player.weaponManager;
		Scene.Tap(HUD.weaponButon2);

		HoldFire();
		// The single shell is fired within the second. With the shotgun empty, the manager
		// switches back to slot 0, disables the shotgun's button and toggles the pistol's button
		// on.
		Run(1f);

		Assert.Equal(0, weapons.weapons[1].bulletCount);
		Assert.Equal(0, weapons.currentWeapon);
		Assert.True(weapons.weapons[0].IsVisible() && !weapons.weapons[1].IsVisible());
		Assert.False(HUD.weaponButon2.controlIsEnabled);
		Assert.True(HUD.weaponButon1.Value);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void TheGattlingGunOverheatsStopsFiringAndCoolsDown()
	{
		PlayerPrefs.SetString("WeaponPath2", "GattlingGun");
		PlayerPrefs.SetInt("WeaponAmmo2", 400);
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Weapon gattling = player.weaponManager.weapons[2];
		Scene.Tap(HUD.weaponButon3);

		HoldFire();
		Run(3f);
		Assert.Equal("WARM", HUD.hudBullets.heatLabel.Text);
		Run(4f);
		Assert.True(gattling.IsOverHeated);
		Assert.Equal("COOLING DOWN", HUD.hudBullets.heatLabel.Text);
		int ammo = gattling.bulletCount;
		Run(1f);
		// While overheated the gun fires nothing even with the stick still held, so the ammo count
		// stays the same.
		Assert.Equal(ammo, gattling.bulletCount);

		Input.SetTouches();
		Run(10f);
		Assert.False(gattling.IsOverHeated);
		Assert.Equal(0f, gattling.GetHeatPercent());
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void MolotovTapThrowsABottleAndLocksTheGunForASecond()
	{
		PlayerPrefs.SetString("WeaponPath3", "MolotovWeapon");
		PlayerPrefs.SetInt("WeaponAmmo3", 3);
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Weapon pistol = player.weaponManager.weapons[0];
		GlobalAmmunitionManager ammo = GlobalPointers.Instance.ammoManager;
		Weapon molotov = player.weaponManager.weapons[3];
		// A crit chance of 100 makes the crit certain, so the bottle's power must equal power
		// times critMultiplier.
		molotov.critChance = 100;

		Scene.Tap(HUD.molotovButon);
		EngineLoop.Step();
		Assert.Equal(molotov.power * molotov.critMultiplier, ((Projectile)Object.FindObjectOfType(typeof(Projectile))).power);
		Assert.Equal(2, player.weaponManager.weapons[3].bulletCount);
		Assert.Equal("2", HUD.molotovButon.spriteText.Text);
		// One of the 3 pooled bottles is out in flight, leaving 2 in the pool.
		Assert.Equal(2, ammo.ammoProfiles[0].bulletPool.Count);

		HoldFire();
		// Half a second after the throw the pistol has not fired, and its clip is still full at 6;
		// a second later it has fired.
		Run(0.5f);
		Assert.Equal(6, pistol.readyBulletCount);
		Run(1f);
		Assert.True(pistol.readyBulletCount < 6);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void DraggingTheMolotovButtonPastTwentyFivePixelsAimsItAtTheGround()
	{
		PlayerPrefs.SetString("WeaponPath3", "MolotovWeapon");
		PlayerPrefs.SetInt("WeaponAmmo3", 3);
		// The molotov aim ray is limited to the Floor layer.
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero, p => p.weaponManager.molotovRayMask = 1 << LayerMask.NameToLayer("Floor"));
		Camera main = GlobalPointers.Instance.mainCameraCamera;
		Camera ui = GlobalPointers.Instance.UICameraCamera;
		Vector3 target = new Vector3(4, 0, 4);
		// The button's screen position through the UI camera is where the drag starts.
		Vector3 pressed = ui.WorldToScreenPoint(HUD.molotovButon.transform.position);
		POINTER_INFO p = new POINTER_INFO();
		p.origPos = pressed;

		// a short drag is no aim
		p.evt = POINTER_INFO.INPUT_EVENT.DRAG;
		// 10 pixels is under the 25-pixel threshold, so no cursor appears.
		p.devicePos = pressed + new Vector3(-10, 0, 0);
		HUD.molotovButon.OnInput(ref p);
		Assert.True(HUD.molotovCursor.IsHidden());

		// The pointer moves onto the main camera's screen point for the target, so the aim lands
		// on the floor near (4, 0, 4).
		p.devicePos = main.WorldToScreenPoint(target);
		HUD.molotovButon.OnInput(ref p);
		Run(0.5f);
		Assert.False(HUD.molotovCursor.IsHidden());
		// The Kid stands at the origin, so the target's position also serves as the direction he
		// should face.
		Assert.True(Vector3.Angle(player.transform.forward, target) < 5f, "facing " + player.transform.forward);

		p.evt = POINTER_INFO.INPUT_EVENT.RELEASE;
		HUD.molotovButon.OnInput(ref p);
		Run(0.1f);
		Assert.Equal(2, player.weaponManager.weapons[3].bulletCount);
		Projectile bottle = null;
		// Only the thrown bottle is expected to have a non-kinematic rigidbody; the others wait in
		// the pool.
		foreach (Projectile b in GlobalPointers.Instance.ammoManager.GetComponentsInChildren<Projectile>())
			if (!b.GetRigidbody().isKinematic) bottle = b;
		Vector3 flight = bottle.GetRigidbody().velocity;
		// Only the horizontal part of the velocity is compared, because the vertical part depends
		// on the arc of the throw.
		Assert.True(Vector3.Angle(new Vector3(flight.x, 0, flight.z), target) < 15f, "flying " + flight);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void PickedUpShellsFillTheShotgunOnlyUpToItsMaximum()
	{
		PlayerPrefs.SetString("WeaponPath1", "Shotgun");
		PlayerPrefs.SetInt("WeaponAmmo1", 40);
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		GameObject box = new GameObject("Shells");
		// Built inactive so the pickup wakes with its type and amount set. Type 1 is the shotgun
		// slot that the save filled.
		box.SetActive(false);
		box.transform.position = new Vector3(0, 0.5f, 3);
		box.AddComponent<SphereCollider>().isTrigger = true;
		AmmoPickup shells = box.AddComponent<AmmoPickup>();
		shells.ammoType = 1;
		shells.amount = 12;
		box.SetActive(true);

		// The stick at (100, 100) walks the Kid forward into the box 3 units ahead.
		Scene.Stick(new Vector2(100, 100), new Vector2(0, 100));
		Run(1f);

		Assert.False(box.activeSelf);
		// 40 + 12 shells would pass the shotgun's maximum of 48, so it stops at 48, and the save
		// data and the HUD label follow.
		Assert.Equal(48, player.weaponManager.weapons[1].bulletCount);
		Assert.Equal(48, LoadSaveController.Instance.gameData.weaponAmmo[1]);
		Assert.Equal("48", HUD.weapon2AmmoLabel.Text);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void ASlotMarkedNAKeepsTheWeaponPlacedInTheEditorWithItsButtonOff()
	{
		// With slot 2's saved path set to NA, the gattling gun placed below before loading is
		// kept, but its HUD button stays off.
		PlayerPrefs.SetString("WeaponPath2", "NA");
		Weapon placed = null;
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero, p =>
		{
			placed = ((GameObject)Object.Instantiate(Resources.Load("Weapons/GattlingGun"))).GetComponent<Weapon>();
			placed.transform.parent = p.characterPointers.attachmentPoints[0];
			p.weaponManager.weapons[2] = placed;
		});

		Assert.Same(placed, player.weaponManager.weapons[2]);
		Assert.False(HUD.weaponButon3.controlIsEnabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void ArcadeModeArmsTheKidWithTheRealWeaponsFullyLoaded()
	{
		// Arcade mode, with no weapons saved, still fills slots 1 to 3 with the real weapons at
		// maximum ammo and enables every slot button.
		GameState.Instance.arcadeMode = true;
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Weapon[] weapons = player.weaponManager.weapons;

		Assert.Equal("Shotgun(Clone)", weapons[1].name);
		Assert.Equal("GattlingGun(Clone)", weapons[2].name);
		Assert.Equal("MolotovWeapon(Clone)", weapons[3].name);
		Assert.Equal(weapons[1].maxAmmo, weapons[1].bulletCount);
		Assert.Equal(weapons[3].maxAmmo, weapons[3].bulletCount);
		Assert.True(HUD.weaponButon2.controlIsEnabled && HUD.weaponButon3.controlIsEnabled && HUD.molotovButon.controlIsEnabled);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
