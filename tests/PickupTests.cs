/*
 * Places pickups in the town, moves the Kid onto them, then checks money, ammunition, health,
 * stars, PlayerPrefs and HUD state. Each test sets PlayerPrefs first, then loads the scene, then
 * calls Town, which adds the cameras, the player, the level and the global pointers. Placed
 * creates each pickup inactive so its fields can be set before its scripts start. WalkTo teleports
 * the Kid and runs a fifth of a second so the trigger can fire.
 */
using UnityEngine;
using Xunit;

// Pickups (ammo, gold, health, stars) picked up when the Kid walks into them (the key: DoorTests).
public class PickupTests : GameTest
{
	// The town (loaded) with the Kid at the origin; the level's GlobalPointers object wakes once the scene's objects exist.
	static PlayerPointers Town()
	{
		Scene.Cameras();
		PlayerPointers player = Scene.Player(Vector3.zero);
		Scene.Level(LevelState.LEVEL.TOWN, l => l.normalState = Scene.State(l, "Normal", ""));
		Scene.Pointers();
		Run(2f);
		return player;
	}

	// A pickup as a designer places it in the level (or as a loot pool holds it): a trigger sphere and its script.
	static T Placed<T>(Vector3 position) where T : MonoBehaviour
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		go.transform.position = position;
		go.AddComponent<SphereCollider>().isTrigger = true;
		return go.AddComponent<T>();
	}

	static void WalkTo(PlayerPointers player, Vector3 position)
	{
		player.transform.position = position;
		Run(0.2f);
	}

	static bool Shown(string hudPath)
	{
		return GlobalPointers.Instance.gameUI.transform.Find(hudPath).renderer.enabled;
	}

	[Fact]
	public void GoldBagAddsMoneyAndShowsTheFirstBagTutorial()
	{
		Scene.Load("Town_02_Main");
		PlayerPointers player = Town();
		GoldPickup gold = Placed<GoldPickup>(new Vector3(3, 0, 3));
		gold.gameObject.SetActive(true);
		Run(0.5f);

		WalkTo(player, new Vector3(3, 0, 3));
		// Nothing set money before this, so the 25 is exactly one bag's worth.
		Assert.Equal(25, LoadSaveController.Instance.gameData.money);
		Assert.False(gold.gameObject.activeSelf);
		Assert.Contains(GlobalPointers.Instance.playerHUD.damageText.GetComponentsInChildren<SpriteText>(), text => text.Text == "25" && text.renderer.enabled);
		Assert.Equal(1, LoadSaveController.Instance.gameData.firstMoneyBagCollected);
		Assert.True(Shown("Tutorials/Tutorial9/Text"));
		// While the first-bag tutorial is showing, the Kid's controller is switched off.
		Assert.False(player.playerController.enabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void GoldThatBringsTheKidTo20000UnlocksTheSharpDressedManOutfit()
	{
		// Set before Scene.Load so the loaded save starts at 19990 money.
		PlayerPrefs.SetInt("PlayerMoney0", 19990);
		PlayerPrefs.SetInt("MoneyCollected", 1);
		Scene.Load("Town_02_Main");
		PlayerPointers player = Town();
		Placed<GoldPickup>(new Vector3(3, 0, 3)).gameObject.SetActive(true);
		Run(0.5f);

		WalkTo(player, new Vector3(3, 0, 3));
		// 19990 plus one bag of 25 gives 20015, which crosses 20000; that unlocks skin 3, which is
		// also stored as PlayerSkinUnlock_3.
		Assert.Equal(20015, LoadSaveController.Instance.gameData.money);
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerSkinUnlock_3"));
		Assert.True(player.skins[(int)PlayerSkin.PlayerSkins.Sharp_Dressed_Man].unlocked);
		Assert.Empty(EngineLoop.Exceptions);
	}

	static GameObject Ammo(int weapon, int amount)
	{
		return Prefab.Create("Ammo" + weapon, go =>
		{
			go.AddComponent<PreAllocatedObject>();
			go.AddComponent<SphereCollider>().isTrigger = true;
			AmmoPickup ammo = go.AddComponent<AmmoPickup>();
			ammo.ammoType = weapon;
			ammo.amount = amount;
		});
	}

	[Fact]
	public void AmmoForABoughtWeaponIsTakenAmmoForAStartingWeaponAndUntouchedAmmoDisappear()
	{
		// The Kid bought the shotgun; the gatling gun is still the starting one
		PlayerPrefs.SetString("WeaponPath1", "Shotgun");
		Scene.Load("Town_02_Main");
		GameObject lootObject = new GameObject("Loot");
		lootObject.SetActive(false);
		PreAllocatedObjectManager loot = lootObject.AddComponent<PreAllocatedObjectManager>();
		loot.objectPools = new ObjectPool[] { new ObjectPool(), new ObjectPool() };
		// Pool 0 holds two shotgun ammo copies of 12 rounds (type 1), and pool 1 holds one gatling
		// copy of 50 (type 2).
		loot.objectPools[0].prefab = Ammo(1, 12);
		loot.objectPools[0].poolSize = 2;
		loot.objectPools[1].prefab = Ammo(2, 50);
		loot.objectPools[1].poolSize = 1;
		lootObject.SetActive(true);
		PlayerPointers player = Town();

		// Dropped where enemies died, as CharacterDeath takes loot out of the pool
		GameObject shells = loot.GetObject(0);
		shells.transform.position = new Vector3(3, 0, 3);
		GameObject gatlingAmmo = loot.GetObject(1);
		gatlingAmmo.transform.position = new Vector3(-3, 0, 3);
		GameObject moreShells = loot.GetObject(0);
		moreShells.transform.position = new Vector3(3, 0, -3);
		Run(0.5f);
		// Ammo for the starting gatling gun is put away within half a second, and its copy is back
		// in pool 1's queue.
		Assert.False(gatlingAmmo.activeSelf);
		Assert.Single(loot.objectPools[1].objectPool);

		WalkTo(player, new Vector3(3, 0, 3));
		// The shotgun in slot 1 gets the 12 rounds in the weapon, the save and the HUD label, and
		// its HUD button is enabled.
		Assert.Equal(12, player.weaponManager.weapons[1].bulletCount);
		Assert.Equal(12, LoadSaveController.Instance.gameData.weaponAmmo[1]);
		Assert.True(GlobalPointers.Instance.playerHUD.weaponButon2.controlIsEnabled);
		Assert.Equal("12", GlobalPointers.Instance.playerHUD.weapon2AmmoLabel.Text);
		Assert.False(shells.activeSelf);

		// The second shell box, never touched, goes back into pool 0 within ten seconds without
		// adding any ammunition.
		Run(10f);
		Assert.False(moreShells.activeSelf);
		Assert.Contains(moreShells.GetComponent<PreAllocatedObject>(), loot.objectPools[0].objectPool.ToArray());
		Assert.Equal(12, player.weaponManager.weapons[1].bulletCount);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void HealthPickupHealsAndAPlacedOneComesBackLater()
	{
		Scene.Load("Town_02_Main");
		PlayerPointers player = Town();
		HealthPickup half = Placed<HealthPickup>(new Vector3(3, 0, 3));
		// Set while the pickup is still inactive, so its scripts see these values when they start.
		half.healthPickupID = 1;
		half.timeOut = 0;
		half.gameObject.SetActive(true);
		Run(0.5f);
		Health health = player.characterPointers.healthScript;
		// After 90 damage, walking onto the pickup brings health to 60.
		health.ApplyDamage(90);

		WalkTo(player, new Vector3(3, 0, 3));
		Assert.Equal(60, health.health);
		Assert.False(half.gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("HealthPackCollected"));
		// Moving off the spot keeps the Kid from picking the pickup up again as soon as it comes
		// back.
		WalkTo(player, Vector3.zero);

		// Five minutes later, in one-second frames
		EngineLoop.DeltaTime = 1f;
		Time.fixedDeltaTime = 1f;
		Run(301f);
		EngineLoop.DeltaTime = 1f / 30f;
		Assert.True(half.gameObject.activeSelf);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void StarIsRecordedForTheLevelOnlyTheFirstTime()
	{
		// Star 3 of the town was collected on an earlier visit
		PlayerPrefs.SetString("TOWN", "00010000000000000000000000000000");
		PlayerPrefs.SetInt("Collected_Stars_LV0", 1);
		PlayerPrefs.SetInt("CollectedStarCount0", 1);
		Scene.Load("Town_02_Main");
		PlayerPointers player = Town();
		StarPickup known = Placed<StarPickup>(new Vector3(3, 0, 3));
		known.starIndex = 3;
		known.gameObject.SetActive(true);
		StarPickup fresh = Placed<StarPickup>(new Vector3(-3, 0, 3));
		fresh.starIndex = 5;
		fresh.gameObject.SetActive(true);
		Run(0.5f);

		WalkTo(player, new Vector3(3, 0, 3));
		WalkTo(player, new Vector3(-3, 0, 3));
		GameData gameData = LoadSaveController.Instance.gameData;
		Assert.False(known.gameObject.activeSelf);
		Assert.False(fresh.gameObject.activeSelf);
		// Only index 5 is added to the string and the counts go from 1 to 2, so the star that was
		// already known is not counted twice.
		Assert.Equal("00010100000000000000000000000000", gameData.levelStars[(int)LevelState.LEVEL.TOWN].ToString());
		Assert.Equal(2, gameData.collectedStars[(int)LevelState.LEVEL.TOWN]);
		Assert.Equal(2, gameData.collectedStarCount);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
