using UnityEngine;

// Prefabs "Weapons/<path>": the player's weapons that WeaponManager.LoadWeaponIntoSlot loads by GameData.weaponPaths.
// Slot 0 "Pistol"; slots 1-3 start as "Starting..." weapons the Kid does not own yet (dummyWeapon, no ammo, button disabled):
// their level 0 has loadWeaponAsset, so buying the upgrade loads the real weapon ("Shotgun", "GattlingGun", "MolotovWeapon",
// the same names arcade mode loads by dropping "Starting" and turning "Grenade" into "Molotov").
// Each weapon: Weapon (or Shotgun/Molotov) on the root, a MeshRenderer as its model (weaponRenderer), CannonStart/CannonEnd
// along +z for the shot direction, layer Player, levels in weaponLevelSettings (Length = maxLevel + 1).
static class WeaponsPrefabs
{
	[Resource("Weapons/Pistol")]
	static GameObject BuildPistol()
	{
		Weapon weapon = Create<Weapon>("Pistol", Weapon.WEAPON_TYPE.REVOLVER, "Revolver");
		weapon.rayMode = true;
		weapon.rayLength = 14;
		weapon.bulletBurstCount = 1;
		weapon.cartridgeSize = 6;
		weapon.readyBulletCount = 6;
		weapon.infiniteAmmo = true;
		weapon.reloadDelay = 0.6f;
		weapon.reloadSpeed = 0.25f;
		weapon.maxLevel = 4;
		weapon.weaponLevelSettings = new WeaponUpgradeSettings[] {
			Level(0, 0.35f, 10, 5, 300, 0),
			Level(1, 0.32f, 12, 6, 600, 0),
			Level(2, 0.30f, 14, 8, 1200, 5),
			Level(3, 0.27f, 17, 10, 2000, 10),
			Level(4, 0.25f, 20, 12, 0, 0)
		};
		Apply(weapon);
		return weapon.gameObject;
	}

	[Resource("Weapons/StartingShotgun")]
	static GameObject BuildStartingShotgun()
	{
		Weapon weapon = Shotgun("StartingShotgun", 0);
		weapon.dummyWeapon = true;
		weapon.maxLevel = 0;
		weapon.weaponLevelSettings = new WeaponUpgradeSettings[] {
			Unlock(0.9f, 6, 5, "Shotgun", 800, 0)
		};
		Apply(weapon);
		return weapon.gameObject;
	}

	[Resource("Weapons/Shotgun")]
	static GameObject BuildShotgun()
	{
		Weapon weapon = Shotgun("Shotgun", 1);
		weapon.maxLevel = 3;
		weapon.weaponLevelSettings = new WeaponUpgradeSettings[] {
			Level(0, 0.9f, 6, 5, 1000, 0),
			Level(1, 0.85f, 7, 6, 1800, 5),
			Level(2, 0.8f, 8, 8, 3000, 10),
			Level(3, 0.75f, 10, 10, 0, 0)
		};
		Apply(weapon);
		return weapon.gameObject;
	}

	[Resource("Weapons/StartingGattlingGun")]
	static GameObject BuildStartingGattlingGun()
	{
		Weapon weapon = GattlingGun("StartingGattlingGun", 0);
		weapon.dummyWeapon = true;
		weapon.maxLevel = 0;
		weapon.weaponLevelSettings = new WeaponUpgradeSettings[] {
			Unlock(0.1f, 5, 3, "GattlingGun", 2500, 10)
		};
		Apply(weapon);
		return weapon.gameObject;
	}

	[Resource("Weapons/GattlingGun")]
	static GameObject BuildGattlingGun()
	{
		Weapon weapon = GattlingGun("GattlingGun", 1);
		weapon.maxLevel = 3;
		weapon.weaponLevelSettings = new WeaponUpgradeSettings[] {
			Level(0, 0.1f, 5, 3, 2000, 10),
			Level(1, 0.09f, 6, 4, 3500, 15),
			Level(2, 0.08f, 7, 5, 5000, 20),
			Level(3, 0.07f, 8, 6, 0, 0)
		};
		Apply(weapon);
		return weapon.gameObject;
	}

	[Resource("Weapons/StartingGrenadeWeapon")]
	static GameObject BuildStartingGrenadeWeapon()
	{
		Weapon weapon = MolotovWeapon("StartingGrenadeWeapon");
		weapon.dummyWeapon = true;
		weapon.maxLevel = 0;
		weapon.weaponLevelSettings = new WeaponUpgradeSettings[] {
			Unlock(1.0f, 40, 0, "MolotovWeapon", 500, 0)
		};
		Apply(weapon);
		return weapon.gameObject;
	}

	[Resource("Weapons/MolotovWeapon")]
	static GameObject BuildMolotovWeapon()
	{
		Weapon weapon = MolotovWeapon("MolotovWeapon");
		weapon.maxLevel = 3;
		weapon.weaponLevelSettings = new WeaponUpgradeSettings[] {
			Level(0, 1.0f, 40, 0, 1000, 0),
			Level(1, 0.9f, 50, 0, 2000, 5),
			Level(2, 0.8f, 60, 0, 3500, 10),
			Level(3, 0.7f, 75, 0, 0, 0)
		};
		Apply(weapon);
		return weapon.gameObject;
	}

	static Weapon Shotgun(string name, int uniqueID)
	{
		Weapon weapon = Create<Shotgun>(name, Weapon.WEAPON_TYPE.SHOTGUN, "Shotgun");
		weapon.uniqueID = uniqueID;
		weapon.rayMode = true;
		weapon.rayLength = 8;
		weapon.bulletBurstCount = 6;
		weapon.spreadEnd = new Vector2(0.2f, 0);
		weapon.cartridgeSize = 4;
		weapon.readyBulletCount = 4;
		weapon.maxAmmo = 48;
		weapon.reloadDelay = 0.7f;
		weapon.reloadSpeed = 0.5f;
		weapon.characterSpeedModifier = -0.3f;
		return weapon;
	}

	static Weapon GattlingGun(string name, int uniqueID)
	{
		Weapon weapon = Create<Weapon>(name, Weapon.WEAPON_TYPE.GATTLING_GUN, "Gattling Gun");
		weapon.uniqueID = uniqueID;
		weapon.rayMode = true;
		weapon.rayLength = 14;
		weapon.bulletBurstCount = 1;
		weapon.spreadEnd = new Vector2(0.05f, 0);
		weapon.heatsUp = true;
		weapon.cartridgeSize = 0;
		weapon.maxAmmo = 400;
		weapon.characterSpeedModifier = -0.8f;
		return weapon;
	}

	// Throws a projectile of the scene's GlobalAmmunitionManager (profile bulletID 0); its uniqueID 0 is the HUD molotov button
	static Weapon MolotovWeapon(string name)
	{
		Weapon weapon = Create<Molotov>(name, Weapon.WEAPON_TYPE.MOLOTOV, "Molotov");
		weapon.uniqueID = 0;
		weapon.rayMode = false;
		weapon.bulletID = 0;
		weapon.bulletBurstCount = 1;
		weapon.bulletFireSpeed = 400;
		weapon.pointBlankShot = false;
		weapon.aimAssist = false;
		weapon.cartridgeSize = 0;
		weapon.maxAmmo = 15;
		return weapon;
	}

	static T Create<T>(string name, Weapon.WEAPON_TYPE type, string weaponName) where T : Weapon
	{
		GameObject root = new GameObject(name);
		root.layer = LayerMask.NameToLayer("Player");

		T weapon = root.AddComponent<T>();
		weapon.weaponTYPE = type;
		weapon.weaponName = weaponName;
		weapon.weaponRenderer = root.AddComponent<MeshRenderer>();
		weapon.cannonStart = Child(root, "CannonStart", Vector3.zero);
		weapon.cannonEnd = Child(root, "CannonEnd", new Vector3(0, 0, 0.3f));
		weapon.damageMask = (1 << LayerMask.NameToLayer("Default")) | (1 << LayerMask.NameToLayer("Enemy")) | (1 << LayerMask.NameToLayer("Barril"));
		weapon.layerMaskSphere = (1 << LayerMask.NameToLayer("Enemy")) | (1 << LayerMask.NameToLayer("Barril"));
		weapon.hitSphereRadius = 0.6f;
		weapon.showLevelInUpgradeSceen = true;
		return weapon;
	}

	static Transform Child(GameObject parent, string name, Vector3 localPosition)
	{
		Transform child = new GameObject(name).transform;
		child.parent = parent.transform;
		child.localPosition = localPosition;
		return child;
	}

	static WeaponUpgradeSettings Level(int level, float rateOfFire, float power, float critChance, int upgradeCost, int upgradeCostStars)
	{
		WeaponUpgradeSettings settings = new WeaponUpgradeSettings();
		settings.level = level;
		settings.rateOfFire = rateOfFire;
		settings.power = power;
		settings.critChance = critChance;
		settings.upgradeCost = upgradeCost;
		settings.upgradeCostStars = upgradeCostStars;
		return settings;
	}

	// Level 0 of a weapon the Kid does not own yet: buying it loads the real weapon's prefab
	static WeaponUpgradeSettings Unlock(float rateOfFire, float power, float critChance, string upgradeWeaponPath, int upgradeCost, int upgradeCostStars)
	{
		WeaponUpgradeSettings settings = Level(0, rateOfFire, power, critChance, upgradeCost, upgradeCostStars);
		settings.loadWeaponAsset = true;
		settings.upgradeWeaponPath = upgradeWeaponPath;
		return settings;
	}

	// The weapon's own stats are those of its level 0, as the inspector would hold them
	static void Apply(Weapon weapon)
	{
		weapon.SetCurrentLevelParams();
	}
}
