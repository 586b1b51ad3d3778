/*
 * Sets up the town with the Kid, opens the in-game menu's upgrade tab and taps its buttons. The
 * tests then check the price and message texts, the Kid's weapons, health, speed and skin, and the
 * values written to PlayerPrefs and the save data. Money, stars and weapons are seeded in
 * PlayerPrefs before the town loads. Armor and Boots build the upgrade tables that Town gives the
 * Kid.
 */
using UnityEngine;
using Xunit;

// The upgrade tab of the in-game menu (weapons, ammo, armor, boots, outfits).
public class UpgradeShopTests : GameTest
{
	// The town with the Kid, whose armor and boots have their upgrade levels as the designer set them, roaming
	// free (no mission window); the level's GlobalPointers object wakes once the scene's objects exist.
	static PlayerPointers Town()
	{
		Scene.Load("Town_02_Main");
		Scene.Cameras();
		PlayerPointers player = Scene.Player(Vector3.zero);
		// Each entry's cost is the price of moving up from that level. With $1000, armor 0→1 costs
		// 500 (health 100→150) and boots 0→1 cost 400 (speed 4→5), which leaves the $100 the
		// armor-and-boots test expects. The last entry is the top level, where the upgrade button
		// turns off.
		player.characterPointers.healthScript.healthUpgradeSettings = new HealthUpgradeSettings[] { Armor(100, 500), Armor(150, 0) };
		player.playerController.speedUpgradeSettings = new PlayerSpeedUpgradeSettings[] { Boots(4, 400), Boots(5, 900), Boots(6, 0) };
		Scene.Level(LevelState.LEVEL.TOWN, l =>
		{
			l.normalState = Scene.State(l, "Normal", "");
			l.normalState.GetComponent<StateParams>().showMissionOnStart = false;
		});
		Scene.Pointers();
		Run(2f);
		return player;
	}

	// The Kid opens the menu and its upgrade tab.
	static PlayerPointers ShopInTown()
	{
		PlayerPointers player = Town();
		Scene.Tap(GlobalPointers.Instance.menuController.mapToggle);
		Scene.Tap(GlobalPointers.Instance.menuController.upgradePanelTab);
		Assert.True(GlobalPointers.Instance.menuController.IsVisible);
		// The open menu pauses the game, so the shop tests tap buttons without running time.
		Assert.Equal(0f, Time.timeScale);
		return player;
	}

	static HealthUpgradeSettings Armor(float maxHealth, int cost)
	{
		HealthUpgradeSettings settings = new HealthUpgradeSettings();
		settings.maxHealth = maxHealth;
		settings.upgradeCost = cost;
		return settings;
	}

	static PlayerSpeedUpgradeSettings Boots(float speed, int cost)
	{
		PlayerSpeedUpgradeSettings settings = new PlayerSpeedUpgradeSettings();
		settings.speed = speed;
		settings.upgradeCost = cost;
		return settings;
	}

	static UpgradeController Shop()
	{
		return GlobalPointers.Instance.menuController.upgradeController;
	}

	static string Message()
	{
		return GlobalPointers.Instance.gameUI.messageDialog.messageText.Text;
	}

	[Fact]
	public void BuyingTheShotgunSpendsTheMoneyAndGivesTheKidTheGunWithAmmo()
	{
		PlayerPrefs.SetInt("PlayerMoney0", 1000);
		PlayerPointers player = ShopInTown();

		Scene.Tap(Shop().shotgunButton);
		// The shotgun costs $800, so $1000 leaves the $200 that is checked both in PlayerPrefs and
		// on the money label.
		Assert.Equal("$ 800", Shop().upgradeCost.Text);
		Scene.Tap(Shop().upgradeButton);

		Weapon shotgun = player.weaponManager.weapons[1];
		Assert.Equal("Shotgun", shotgun.name.Replace("(Clone)", ""));
		Assert.False(shotgun.dummyWeapon);
		Assert.Equal(12, shotgun.bulletCount);
		Assert.True(GlobalPointers.Instance.playerHUD.weaponButon2.controlIsEnabled);
		Assert.Equal(200, PlayerPrefs.GetInt("PlayerMoney0"));
		Assert.Equal("Shotgun", PlayerPrefs.GetString("WeaponPath1"));
		Assert.Equal(12, PlayerPrefs.GetInt("WeaponAmmo1"));
		Assert.Equal("Money $ 200", Shop().playerMoney.Text);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void PurchaseWithoutEnoughMoneyOrStarsIsRefusedAndSpendsNothing()
	{
		PlayerPrefs.SetInt("PlayerMoney0", 700);
		PlayerPointers player = ShopInTown();

		Scene.Tap(Shop().shotgunButton);
		Scene.Tap(Shop().upgradeButton);
		// $700 is short of the shotgun's $800.
		Assert.Equal("[#000000FF]You don't have enough money to purchase this upgrade", Message());

		// The gattling gun costs $2500 and 10 stars
		LoadSaveController.Instance.gameData.money = 3000;
		Scene.Tap(Shop().gattlingGunButton);
		Scene.Tap(Shop().upgradeButton);
		Assert.Equal("[#000000FF]You haven't collected enough stars to purchase this upgrade", Message());

		// Neither refusal spends money, and both slots keep the shop's dummy weapons and the saved
		// StartingShotgun path.
		Assert.Equal(3000, LoadSaveController.Instance.gameData.money);
		Assert.True(player.weaponManager.weapons[1].dummyWeapon);
		Assert.True(player.weaponManager.weapons[2].dummyWeapon);
		Assert.Equal("StartingShotgun", LoadSaveController.Instance.gameData.weaponPaths[1]);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void AmmoIsSoldForABoughtGunUntilItIsFullButNeverForThePistol()
	{
		PlayerPrefs.SetInt("PlayerMoney0", 1000);
		PlayerPrefs.SetString("WeaponPath1", "Shotgun");
		PlayerPrefs.SetInt("WeaponAmmo1", 40);
		PlayerPointers player = ShopInTown();
		GameObject buyAmmo = Shop().buyAmmoRoot;

		Scene.Tap(Shop().revolverButton);
		// The pistol has no ammo to buy, so the ammo row stays hidden.
		Assert.False(buyAmmo.activeSelf);

		Scene.Tap(Shop().shotgunButton);
		Assert.True(buyAmmo.activeSelf);
		Assert.Equal("Ammo x12  $100", Shop().ammoCost.Text);
		Scene.Tap(Shop().buyAmmoButton);
		// 40 + 12 would make 52, but the shotgun holds at most 48, so it stops at 48 while $100 is
		// still taken. The ammo row hides once the gun is full.
		Assert.Equal(48, player.weaponManager.weapons[1].bulletCount);
		Assert.Equal(48, PlayerPrefs.GetInt("WeaponAmmo1"));
		Assert.Equal(900, PlayerPrefs.GetInt("PlayerMoney0"));
		Assert.False(buyAmmo.activeSelf);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void ArmorAndBootsRaiseHealthAndSpeedAndTheirLastLevelHidesTheUpgrade()
	{
		PlayerPrefs.SetInt("PlayerMoney0", 1000);
		PlayerPointers player = ShopInTown();

		Scene.Tap(Shop().armorButton);
		Scene.Tap(Shop().upgradeButton);
		Assert.Equal(150, player.characterPointers.healthScript.maxHealth);
		Assert.Equal(1, PlayerPrefs.GetInt("HealthLevel"));
		// Armor has only two levels, so reaching level 1 leaves nothing to buy, and the upgrade
		// button stays off until another item is picked.
		Assert.False(Shop().upgradeButton.controlIsEnabled);

		Scene.Tap(Shop().bootsButton);
		Assert.True(Shop().upgradeButton.controlIsEnabled);
		Scene.Tap(Shop().upgradeButton);
		Assert.Equal(5, player.playerController.movementSpeed);
		Assert.Equal(1, PlayerPrefs.GetInt("SpeedLevel"));
		Assert.Equal(100, PlayerPrefs.GetInt("PlayerMoney0"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void OutfitsLockedUntilEnoughStarsAndTheUnlockedOneCanBeWorn()
	{
		PlayerPrefs.SetInt("CollectedStarCount0", 100);
		PlayerPointers player = ShopInTown();
		PlayerSkin[] skins = player.skins;

		Scene.Tap(Shop().clothesButton);
		Scene.Tap(Shop().selectionArrowRight);
		// Skin 1 is locked for this profile, so it can be neither bought nor worn.
		Assert.Equal("Victory (Locked)\n", Shop().upgradeDesc.Text);
		Assert.False(Shop().upgradeButton.controlIsEnabled);

		// General Hickick: 100 stars unlock him
		Scene.Tap(Shop().selectionArrowRight);
		Scene.Tap(Shop().selectionArrowRight);
		Scene.Tap(Shop().selectionArrowRight);
		// Browsing to skin 4 unlocks it for the 100 stars and saves the unlock before any button
		// is tapped, turning the button into Equip.
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerSkinUnlock_4"));
		Assert.Equal("Equip", Shop().upgradeButton.Text);
		Scene.Tap(Shop().upgradeButton);
		Assert.Equal(4, player.currentSkin);
		Assert.Same(skins[4].normalState, player.characterPointers.characterRenderer.material);
		Assert.Same(skins[4].hitState, player.characterPointers.healthScript.gotHitMaterial);
		Assert.Equal(4, LoadSaveController.Instance.gameData.selectedSkinIndex);

		// Apache needs 200
		Scene.Tap(Shop().selectionArrowRight);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerSkinUnlock_5"));
		Assert.False(Shop().upgradeButton.controlIsEnabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void PickingUpGoldThatMakesAWeaponAffordableHintsAtTheShop()
	{
		// The molotov costs $500
		PlayerPrefs.SetInt("PlayerMoney0", 480);
		PlayerPrefs.SetInt("MoneyCollected", 1);
		PlayerPointers player = Town();
		GameObject bag = new GameObject("Gold");
		bag.transform.position = new Vector3(3, 0, 3);
		bag.AddComponent<SphereCollider>().isTrigger = true;
		bag.AddComponent<GoldPickup>();
		// The bag gets half a second to wake before the Kid is placed on it.
		Run(0.5f);

		player.transform.position = new Vector3(3, 0, 3);
		Run(0.5f);
		// Reaching the molotov's price shows tutorial 8 and preselects the molotov in the shop, so
		// opening the menu lands on the upgrade tab with its $500 price.
		Assert.True(GlobalPointers.Instance.gameUI.transform.Find("Tutorials/Tutorial8/Text").renderer.enabled);
		Assert.True(Shop().molotovButton.Value);

		Scene.Tap(GlobalPointers.Instance.menuController.mapToggle);
		Assert.True(GlobalPointers.Instance.menuController.upgradePanelTab.Value);
		Assert.Equal("$ 500", Shop().upgradeCost.Text);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
