/*
 * Drives the upgrade shop panel. Seven radio buttons pick what is being bought, and each selection
 * handler copies that item's costs from the weapon manager, player controller or health script
 * into the selected-* fields. SetUpgradeDescription then redraws the pictures and text for that
 * choice. The upgrade and ammo buttons spend LoadSaveController's saved money against those cached
 * costs, apply the change to the player objects, save it and call RefreshButtons to recompute
 * costs and labels. selectedUpgradeID is the state every method branches on, and Update samples
 * the skin preview animation and polls two star-gated skin unlocks.
 */
using UnityEngine;

public class UpgradeController : MonoBehaviour {
	public UIPanel upgradePanel;

	public UIRadioBtn revolverButton;
	public UIRadioBtn shotgunButton;
	public UIRadioBtn gattlingGunButton;
	public UIRadioBtn molotovButton;
	public UIRadioBtn armorButton;
	public UIRadioBtn bootsButton;
	public UIRadioBtn clothesButton;
	
	public SpriteText upgradeCost;
	public SpriteText starCost;
	public SpriteText ammoCost;
	public SpriteText playerMoney;
	public SpriteText playerStars;
	public SpriteText upgradeDesc;
	
	public GameObject skinSelectionUI;
	public SkinnedMeshRenderer characterSkinRenderer;
	public Animation characterSkinAnimation;
	public UIButton selectionArrowLeft;
	public UIButton selectionArrowRight;
	
	/// <summary>
	/// Index into PlayerPointers.Instance.skins for the skin shown in the preview; the arrow
	/// handlers wrap it around both ends of that array.
	/// </summary>
	private int selectedSkin;
	
	public bool showStats;
	public Transform weaponStatsParent;
	/// <summary>
	/// Cached from weaponStatsParent in Awake so SetUpgradeDescription can toggle the whole stats
	/// block at once.
	/// </summary>
	private GameObject weaponStatsObject;
	private Vector3 statsInitPos;
	public SpriteText weaponPower;
	public SpriteText weaponCrit;
	public SpriteText weaponSpeed;
	
	public Transform centerPictureParent;
	public Transform weaponPictureParent;
	/// <summary>
	/// SetUpgradeDescription moves weaponPictureParent to the center when only one picture is
	/// shown, and restores this and the upgrade picture's position when the before/after pair is
	/// needed.
	/// </summary>
	private Vector3 weaponPictureInitPos;
	
	public Transform weaponUpgradePictureParent;
	private Vector3 weaponUpgradePictureInitPos;
	public PackedSprite weaponUpgradeArrow;
	
	public GameObject imagenChaleco;
	public GameObject imagenBotas;
	
	public UIButton upgradeButton;
	
	public UIButton buyAmmoButton;
	public GameObject buyAmmoRoot;
	
	public AudioSource buyUpgradeSoundFX;
	
	/// <summary>
	/// Current selection: 0–3 are weapon IDs passed straight to the weapon manager, 4 is the speed
	/// level, 5 the health level and 6 the skin picker.
	/// </summary>
	private int selectedUpgradeID;
	
	/// <summary>
	/// Costs of the current selection, cached when it is chosen and recomputed by RefreshButtons;
	/// the purchase handler compares them against saved money and stars.
	/// </summary>
	private int selectedUpgradeCost;
	private int selectedUpgradeCostStars;
	/// <summary>
	/// Starts at 100 so BuyAmmo has a price before any weapon with ammo is selected; SelectShotgun,
	/// SelectGattling, SelectMolotov and SetAmmoCost overwrite it.
	/// </summary>
	private int selectedAmmoCost = 100;
	private int selectedAmmoCount;
	
	/// <summary>
	/// Prefix for the cost label, so a cost of 250 displays as "$ 250".
	/// </summary>
	private string buyUpgradeString="$ ";
	
	/// <summary>
	/// Set while a star-gated skin is still locked; Update polls GiftSkin and IndioSkin every 30
	/// frames while these are true.
	/// </summary>
	bool checkGiftSkin;
	bool checkIndioSkin;

	void Awake()
	{
		// Captured before any layout change so the original spots can be restored after the weapon
		// picture has been centered.
		weaponPictureInitPos = weaponPictureParent.localPosition;
		weaponUpgradePictureInitPos = weaponUpgradePictureParent.localPosition;
		weaponStatsObject = weaponStatsParent.gameObject;
	}
	
	// Use this for initialization
	void Start () {
		// Falls back to a UIPanel on the same GameObject when none is assigned in the inspector.
		if(!upgradePanel)
		{
			upgradePanel = GetComponent<UIPanel>();
		}
		
		// Each radio button gets its own handler, and each handler acts only when its button
		// becomes the selected one.
		revolverButton.SetValueChangedDelegate(SelectRevolver);
		shotgunButton.SetValueChangedDelegate(SelectShotgun);
		gattlingGunButton.SetValueChangedDelegate(SelectGattling);
		molotovButton.SetValueChangedDelegate(SelectMolotov);
		armorButton.SetValueChangedDelegate(SelectArmor);
		bootsButton.SetValueChangedDelegate(SelectBoots);
		clothesButton.SetValueChangedDelegate(SelectClothes);
		upgradeButton.SetValueChangedDelegate(UpgradeSelectedWeapon);
		
		buyAmmoButton.SetValueChangedDelegate(BuyAmmo);
		
		selectionArrowLeft.SetValueChangedDelegate(SelectPrevSkin);
		selectionArrowRight.SetValueChangedDelegate(SelectNextSkin);
		
		// The skin picker stays hidden until the clothes tab is chosen.
		skinSelectionUI.SetActiveRecursively(false);
		
		RefreshButtons();
	}

	void OnEnable()
	{
		// Refreshes whenever the panel is re-enabled so money, stars and costs reflect purchases
		// made elsewhere; on the first enable this can run before Start, which RefreshButtons
		// tolerates by returning while PlayerPointers or its weapon manager is missing.
		RefreshButtons();
	}

	void OnLevelWasLoaded(int levelIndex)
	{
		// Clears the picture holders after a scene load.
		ResetMenuState();
	}

	private void ResetMenuState()
	{
		// Object.Destroy is deferred to the end of the frame, so destroying children while
		// enumerating the transform does not disturb the loop.
		foreach (Transform o1 in this.centerPictureParent)
		{
			Object.Destroy(o1.gameObject);
		}
		foreach (Transform o2 in this.weaponPictureParent)
		{
			Object.Destroy(o2.gameObject);
		}
		foreach (Transform o3 in this.weaponUpgradePictureParent)
		{
			Object.Destroy(o3.gameObject);
		}
	}
	
	/// <summary>
	/// Handler for the upgrade button, which reads Equip in the skin tab. It checks money, then
	/// stars, against the cached costs, applies the upgrade for selectedUpgradeID, saves it and
	/// only then charges money; stars are compared but never deducted.
	/// </summary>
	void UpgradeSelectedWeapon(IUIObject control)
	{
		// Each affordability check shows a tap-to-dismiss dialog and returns before anything is
		// changed or saved.
		if(selectedUpgradeCost > LoadSaveController.Instance.gameData.money)
		{	
			GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]You don't have enough money to purchase this upgrade",gameObject);
			GlobalPointers.Instance.gameUI.messageDialog.EnableHideOnTap();
			GlobalPointers.Instance.gameUI.messageDialog.HideOkButton();
			GlobalPointers.Instance.gameUI.messageDialog.HideCancelButton();
			return;
		}
		if(selectedUpgradeCostStars > LoadSaveController.Instance.gameData.collectedStarCount)
		{
			GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]You haven't collected enough stars to purchase this upgrade",gameObject);
			GlobalPointers.Instance.gameUI.messageDialog.EnableHideOnTap();
			GlobalPointers.Instance.gameUI.messageDialog.HideOkButton();
			GlobalPointers.Instance.gameUI.messageDialog.HideCancelButton();
			return;
		}
		
		
		// Set only by a successful upgrade in cases 0–5; the skin case leaves it false, so
		// equipping a skin plays no sound and costs nothing.
		bool upgrade=false;
		int curBulletCount=0;
		
		switch(selectedUpgradeID)
		{
		case 0:
			if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(0))
			{
				PlayerPointers.Instance.weaponManager.UpgradeWeapon(0);
				PlayerPointers.Instance.weaponManager.EnableWeaponButton(0);
				LoadSaveController.Instance.SaveWeapon(0);
				
				upgrade = true;
				
				// After each upgrade the button is hidden and disabled once the last level is
				// reached, by the same rule the selection handlers use.
				if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(0))
				{
					upgradeButton.controlIsEnabled = true;
					upgradeButton.Hide(false);
				}
				else{
					upgradeButton.controlIsEnabled = false;
					upgradeButton.Hide(true);
				}
			}
			break;
		case 1:
			if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(1))
			{	
				// Current bullets are read before UpgradeWeapon and added on top of the upgrade's
				// bonus; for example, 7 shells left gives a pickup of 12 + 7 = 19.
				curBulletCount = PlayerPointers.Instance.weaponManager.weapons[1].bulletCount;
				PlayerPointers.Instance.weaponManager.UpgradeWeapon(1);
				PlayerPointers.Instance.weaponManager.EnableWeaponButton(1);
				
				WeaponAmmo w = new WeaponAmmo();
				w.weaponID = selectedUpgradeID;
				w.amount = 12 + curBulletCount;
				PlayerPointers.Instance.weaponManager.AmmoPickup(w);
				
				LoadSaveController.Instance.SaveWeapon(1);
				
				upgrade = true;
				if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(1))
				{
					upgradeButton.controlIsEnabled = true;
					upgradeButton.Hide(false);
				}
				else{
					upgradeButton.controlIsEnabled = false;
					upgradeButton.Hide(true);
				}
			}
			break;
		case 2:
			if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(2))
			{
				PlayerPointers.Instance.weaponManager.UpgradeWeapon(2);
				PlayerPointers.Instance.weaponManager.EnableWeaponButton(2);
				
				WeaponAmmo w = new WeaponAmmo();
				w.weaponID = selectedUpgradeID;
				w.amount = 100 + curBulletCount;
				PlayerPointers.Instance.weaponManager.AmmoPickup(w);

				
				LoadSaveController.Instance.SaveWeapon(2);
				
				upgrade = true;
				
				if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(2))
				{
					upgradeButton.controlIsEnabled = true;
					upgradeButton.Hide(false);
				}
				else{
					upgradeButton.controlIsEnabled = false;
					upgradeButton.Hide(true);
				}
			}
			break;
		case 3:
			if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(3))
			{
				// A level of 0 or less means this is the first purchase of this slot, so the usage
				// explanation is shown on that purchase only.
				if(PlayerPointers.Instance.weaponManager.GetWeaponLevel(3) <= 0)
				{
					GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]You unlocked the molotov cocktail! [#FF0000FF]Tap[#000000FF] the molotov button to fire in the direction the Kid is facing or [#FF0000FF]drag and drop[#000000FF] the button to the desired target location.",gameObject);
					GlobalPointers.Instance.gameUI.messageDialog.EnableHideOnTap();
					GlobalPointers.Instance.gameUI.messageDialog.HideOkButton();
					GlobalPointers.Instance.gameUI.messageDialog.HideCancelButton();
				}
				curBulletCount = PlayerPointers.Instance.weaponManager.weapons[3].bulletCount;
				PlayerPointers.Instance.weaponManager.UpgradeWeapon(3);
				PlayerPointers.Instance.weaponManager.EnableWeaponButton(3);
				
				WeaponAmmo w = new WeaponAmmo();
				w.weaponID = selectedUpgradeID;
				w.amount = 5 + curBulletCount;
				PlayerPointers.Instance.weaponManager.AmmoPickup(w);

				
				LoadSaveController.Instance.SaveWeapon(3);
				
				upgrade = true;
				
				if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(3))
				{
					upgradeButton.controlIsEnabled = true;
					upgradeButton.Hide(false);
				}
				else{
					upgradeButton.controlIsEnabled = false;
					upgradeButton.Hide(true);
				}
			}
			break;
		case 4:
			if(PlayerPointers.Instance.playerController.HasMoreUpgrades())
			{	
				// The level is raised on the controller, copied into gameData, then applied;
				// weapon parameters are refreshed after UpgradeSpeed and before the save.
				PlayerPointers.Instance.playerController.playerSpeedLevel++;
				LoadSaveController.Instance.gameData.speedLevel = PlayerPointers.Instance.playerController.playerSpeedLevel;
				PlayerPointers.Instance.playerController.UpgradeSpeed();
				PlayerPointers.Instance.weaponManager.RefreshWeaponParams();
				LoadSaveController.Instance.SaveSpeed();
				
				upgrade = true;
				if(PlayerPointers.Instance.characterPointers.playerController.HasMoreUpgrades())
				{
					upgradeButton.controlIsEnabled = true;
					upgradeButton.Hide(false);
				}
				else{
					upgradeButton.controlIsEnabled = false;
					upgradeButton.Hide(true);
				}
			}
			else
			{
				upgrade = false;
			}
			break;
		case 5:
			if(PlayerPointers.Instance.characterPointers.healthScript.HasMoreUpgrades())
			{
				// Same order as speed: raise the level, mirror it into saved data, apply it, then
				// call SaveArmor.
				PlayerPointers.Instance.characterPointers.healthScript.healthLevel++;
				LoadSaveController.Instance.gameData.healthlevel = PlayerPointers.Instance.characterPointers.healthScript.healthLevel;
				PlayerPointers.Instance.characterPointers.healthScript.UpgradeHealth();
				LoadSaveController.Instance.SaveArmor();
				
				upgrade = true;
				if(PlayerPointers.Instance.characterPointers.healthScript.HasMoreUpgrades())
				{
					upgradeButton.controlIsEnabled = true;
					upgradeButton.Hide(false);
				}
				else{
					upgradeButton.controlIsEnabled = false;
					upgradeButton.Hide(true);
				}
			}
			else
			{
				upgrade = false;
			}
			break;
		case 6:
			// Equips the previewed skin; RefreshSkin then hides the button because the selected
			// skin now matches currentSkin.
			PlayerPointers.Instance.SetCurrentSkin(selectedSkin);		
			RefreshSkin();
			break;
		}
		
		if(upgrade)
		{
			buyUpgradeSoundFX.Play();
			// Money is deducted after the upgrade is applied and saved, using the cost cached when
			// the item was selected.
			LoadSaveController.Instance.gameData.money -= selectedUpgradeCost;
			LoadSaveController.Instance.SaveMoney();
			
			// Compares the price just paid, before RefreshButtons overwrites selectedUpgradeCost
			// with the next level's price.
			if(selectedUpgradeCost == 0)
			{
				CrystalAchievementGetWeapon();
			}
			
			RefreshButtons();
			// This check runs after RefreshButtons, so it reads the star cost of the next level
			// rather than the one just bought.
			if(selectedUpgradeCostStars == 0)
			{
				CrystalAchievementMax();
			}
		}
	}

	/// <summary>
	/// Buys one ammo pack for the selected weapon: 12 for slot 1, 50 for slot 2 and 5 for slot 3,
	/// charged at selectedAmmoCost.
	/// </summary>
	void BuyAmmo(IUIObject control)
	{
		//add ammo to selected weapon and remove money from inventory
		if(selectedAmmoCost > LoadSaveController.Instance.gameData.money)
		{
			GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]You don't have enough money to purchase this ammo pack",gameObject);
			GlobalPointers.Instance.gameUI.messageDialog.EnableHideOnTap();
			GlobalPointers.Instance.gameUI.messageDialog.HideOkButton();
			GlobalPointers.Instance.gameUI.messageDialog.HideCancelButton();
			return;
		}
		
		WeaponAmmo w = new WeaponAmmo();
		w.weaponID = selectedUpgradeID;
		switch(selectedUpgradeID)
		{
			case 0:
				break;
			case 1:
				w.amount = 12;
				break;
			case 2:
				w.amount = 50;
				break;
			case 3:
				w.amount = 5;
				break;
		}
			
		buyUpgradeSoundFX.Play();
		PlayerPointers.Instance.weaponManager.AmmoPickup(w);
		// The weapon save follows the pickup, so the new bullet count is what gets stored.
		LoadSaveController.Instance.SaveWeapon(selectedUpgradeID);
		LoadSaveController.Instance.gameData.money -= selectedAmmoCost;
		LoadSaveController.Instance.SaveMoney();
		
		RefreshButtons();
		
		// Hides the ammo offer once the bullet count reaches maxAmmo, for example 50 of 50.
		if(PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].bulletCount >= PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].maxAmmo)
		{
			buyAmmoRoot.SetActiveRecursively(false);
		}
	}

	/// <summary>
	/// Value-changed delegates also fire for the button being deselected, so each Select handler
	/// checks Value and acts only for the newly selected button.
	/// </summary>
	void SelectRevolver(IUIObject control)
	{
		if(revolverButton.Value)
		{
			selectedUpgradeID = 0;
			selectedUpgradeCost = PlayerPointers.Instance.weaponManager.GetUpgradeCost(0);
			selectedUpgradeCostStars = PlayerPointers.Instance.weaponManager.GetUpgradeStarCost(0);
			
			upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
			starCost.Text = selectedUpgradeCostStars.ToString();
			
			SetUpgradeDescription();
			
			skinSelectionUI.SetActiveRecursively(false);
			// Slot 0 never offers ammo, so the buy-ammo row is hidden here without a check.
			buyAmmoRoot.SetActiveRecursively(false);
			
			if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(0))
			{
				upgradeButton.controlIsEnabled = true;
				upgradeButton.Hide(false);
			}
			else{
				upgradeButton.controlIsEnabled = false;
				upgradeButton.Hide(true);
			}
		}
	}

	void SelectShotgun(IUIObject control)
	{
		if(shotgunButton.Value)
		{
			selectedUpgradeID = 1;
			selectedUpgradeCost = PlayerPointers.Instance.weaponManager.GetUpgradeCost(1);
			selectedUpgradeCostStars = PlayerPointers.Instance.weaponManager.GetUpgradeStarCost(1);
			// Ammo price and count are fetched here as well, since this slot can sell ammo.
			selectedAmmoCost = PlayerPointers.Instance.weaponManager.GetAmmoCost(1);
			
			upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
			starCost.Text = selectedUpgradeCostStars.ToString();
			
			selectedAmmoCount = PlayerPointers.Instance.weaponManager.GetAmmoCount(1);
			UpdateAmmoAmountText(selectedAmmoCount);
	
			SetUpgradeDescription();
			
			skinSelectionUI.SetActiveRecursively(false);
			
			// The ammo row appears only for a weapon not flagged dummyWeapon whose bullet count is
			// below maxAmmo.
			if(!PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].dummyWeapon
				&& PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].bulletCount < PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].maxAmmo)
			{
				buyAmmoRoot.SetActiveRecursively(true);
			}
			else
			{
				buyAmmoRoot.SetActiveRecursively(false);
			}
			
			if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(1))
			{
				upgradeButton.controlIsEnabled = true;
				upgradeButton.Hide(false);
			}
			else{
				upgradeButton.controlIsEnabled = false;
				upgradeButton.Hide(true);
			}
		}
	}

	void SelectGattling(IUIObject control)
	{
		if(gattlingGunButton.Value)
		{
			selectedUpgradeID = 2;
			selectedUpgradeCost = PlayerPointers.Instance.weaponManager.GetUpgradeCost(2);
			selectedUpgradeCostStars = PlayerPointers.Instance.weaponManager.GetUpgradeStarCost(2);
			selectedAmmoCost = PlayerPointers.Instance.weaponManager.GetAmmoCost(2);
			
			upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
			starCost.Text = selectedUpgradeCostStars.ToString();
			
			selectedAmmoCount = PlayerPointers.Instance.weaponManager.GetAmmoCount(2);
			UpdateAmmoAmountText(selectedAmmoCount);
			
			SetUpgradeDescription();
			
			skinSelectionUI.SetActiveRecursively(false);
			if(!PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].dummyWeapon
				&& PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].bulletCount < PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].maxAmmo)
			{
				buyAmmoRoot.SetActiveRecursively(true);
			}
			else
			{
				buyAmmoRoot.SetActiveRecursively(false);
			}
			if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(2))
			{
				upgradeButton.controlIsEnabled = true;
				upgradeButton.Hide(false);
			}
			else{
				upgradeButton.controlIsEnabled = false;
				upgradeButton.Hide(true);
			}
		}
	}

	void SelectMolotov(IUIObject control)
	{
		if(molotovButton.Value)
		{
			selectedUpgradeID = 3;
			selectedUpgradeCost = PlayerPointers.Instance.weaponManager.GetUpgradeCost(3);
			selectedUpgradeCostStars = PlayerPointers.Instance.weaponManager.GetUpgradeStarCost(3);
			selectedAmmoCost = PlayerPointers.Instance.weaponManager.GetAmmoCost(3);
			
			upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
			starCost.Text = selectedUpgradeCostStars.ToString();
			
			selectedAmmoCount = PlayerPointers.Instance.weaponManager.GetAmmoCount(3);
			UpdateAmmoAmountText(selectedAmmoCount);
			
			SetUpgradeDescription();
			
			skinSelectionUI.SetActiveRecursively(false);
			
			if(!PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].dummyWeapon
				&& PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].bulletCount < PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].maxAmmo)
			{
				buyAmmoRoot.SetActiveRecursively(true);
			}
			else
			{
				buyAmmoRoot.SetActiveRecursively(false);
			}
			if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(3))
			{
				upgradeButton.controlIsEnabled = true;
				upgradeButton.Hide(false);
			}
			else{
				upgradeButton.controlIsEnabled = false;
				upgradeButton.Hide(true);
			}
		}
	}

	void SelectBoots(IUIObject control)
	{
		if(bootsButton.Value)
		{
			selectedUpgradeID = 4;
			// Speed costs come from the player controller rather than the weapon manager.
			selectedUpgradeCost = PlayerPointers.Instance.playerController.GetSpeedUpgradeCost();
			upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
			
			selectedUpgradeCostStars = PlayerPointers.Instance.playerController.GetSpeedUpgradeStarCost();
			starCost.Text = selectedUpgradeCostStars.ToString();
			
			skinSelectionUI.SetActiveRecursively(false);
			
			SetUpgradeDescription();
			buyAmmoRoot.SetActiveRecursively(false);
			
			if(PlayerPointers.Instance.playerController.HasMoreUpgrades())
			{
				upgradeButton.controlIsEnabled = true;
				upgradeButton.Hide(false);
			}
			else{
				upgradeButton.controlIsEnabled = false;
				upgradeButton.Hide(true);
			}
		}
	}

	void SelectArmor(IUIObject control)
	{
		if(armorButton.Value)
		{
			selectedUpgradeID = 5;
			// Health costs come from the health script reached through characterPointers.
			selectedUpgradeCost = PlayerPointers.Instance.characterPointers.healthScript.GetHealthUpgradeCost();
			selectedUpgradeCostStars = PlayerPointers.Instance.characterPointers.healthScript.GetHealthUpgradeStarCost();
			upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
			starCost.Text = selectedUpgradeCostStars.ToString();
			
			skinSelectionUI.SetActiveRecursively(false);
			
			SetUpgradeDescription();
			buyAmmoRoot.SetActiveRecursively(false);
			
			if(PlayerPointers.Instance.characterPointers.healthScript.HasMoreUpgrades())
			{
				upgradeButton.controlIsEnabled = true;
				upgradeButton.Hide(false);
			}
			else{
				upgradeButton.controlIsEnabled = false;
				upgradeButton.Hide(true);
			}
			
		}
	}

	void SelectClothes(IUIObject control)
	{
		if(clothesButton.Value)
		{
			selectedUpgradeID = 6;
			// The skin tab has no price; zero costs keep the affordability checks from blocking
			// Equip.
			selectedUpgradeCost = 0;
			selectedUpgradeCostStars = 0;
			upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
			starCost.Text = selectedUpgradeCostStars.ToString();
			
			skinSelectionUI.SetActiveRecursively(true);
			SetUpgradeDescription();
			buyAmmoRoot.SetActiveRecursively(false);
			
			RefreshSkin();
			
			// Locked star-gated skins arm the polling flags so Update can unlock them as soon as
			// enough stars are collected.
			if(!PlayerPointers.Instance.skins[(int)PlayerSkin.PlayerSkins.General_Hickick].unlocked)
			{
				checkGiftSkin=true;
			}

			if(!PlayerPointers.Instance.skins[(int)PlayerSkin.PlayerSkins.Apache].unlocked)
			{
				checkIndioSkin=true;
			}
		}
		else
		{
			// When the clothes button is deselected, the Equip label that RefreshSkin set is reset
			// for the other tabs.
			upgradeButton.Text = "Upgrade";
		}
		// Runs on both select and deselect, so the preview material always matches selectedSkin.
		characterSkinRenderer.material = PlayerPointers.Instance.skins[selectedSkin].normalState;
	}
	
	void SelectPrevSkin(IUIObject control)
	{
		// Steps back one skin, wrapping from 0 to the last index.
		selectedSkin--;
		
		if(selectedSkin<0)
		{
			selectedSkin=PlayerPointers.Instance.skins.Length-1;
		}
		else if(selectedSkin == 4)
		{
			// Landing on index 4 or 5 attempts the matching star unlock before the preview is
			// drawn; the attempts are skipped when the index has just wrapped.
			GiftSkin();		
		}
		else if(selectedSkin == 5)
		{
			IndioSkin();		
		}
		
		characterSkinRenderer.material = PlayerPointers.Instance.skins[selectedSkin].normalState;		
		
		RefreshSkin();
	}
	
	void SelectNextSkin(IUIObject control)
	{
		selectedSkin++;
		
		// Wraps past the last skin back to 0; as in SelectPrevSkin, indexes 4 and 5 try their star
		// unlocks.
		if(selectedSkin>=PlayerPointers.Instance.skins.Length)
		{
			selectedSkin=0;
		}
		else if(selectedSkin == 4)
		{
			GiftSkin();		
		}
		else if(selectedSkin == 5)
		{
			IndioSkin();		
		}
		
		characterSkinRenderer.material = PlayerPointers.Instance.skins[selectedSkin].normalState;
		
		RefreshSkin();
	}


	/// <summary>
	/// Writes the skin name and status into the description and decides whether Equip is offered:
	/// the button is shown only for an unlocked skin that is not the one currently worn.
	/// </summary>
	void RefreshSkin()
	{
		upgradeDesc.Text = PlayerPointers.Instance.skins[selectedSkin].skinName;
		
		if(selectedSkin==PlayerPointers.Instance.currentSkin || !PlayerPointers.Instance.skins[selectedSkin].unlocked)
		{
			// For locked skins 4 and 5 the star label shows the unlock price (100 or 200) and
			// re-arms polling; every other case in this branch shows 0.
			if(selectedSkin == 4)
			{
				if(!PlayerPointers.Instance.skins[selectedSkin].unlocked){
					checkGiftSkin=true;
					starCost.Text=""+100;
				}
			}
			else if(selectedSkin == 5)
			{
				if(!PlayerPointers.Instance.skins[selectedSkin].unlocked){
					checkIndioSkin=true;
					starCost.Text=""+200;
				}
			}
			else
			{
				starCost.Text=""+0;
			}
			
			if(PlayerPointers.Instance.skins[selectedSkin].unlocked)
			{
				upgradeDesc.Text = upgradeDesc.Text + " (Equiped)";
			}

			else
			{
				// Locked skins append their unlockCondition text on a new line.
				upgradeDesc.Text = upgradeDesc.Text+" (Locked)\n"+PlayerPointers.Instance.skins[selectedSkin].unlockCondition;
			}
			
			upgradeButton.Hide(true);
			upgradeButton.controlIsEnabled = false;
		}
		else
		{
			upgradeButton.Text = "Equip";
			
			upgradeButton.Hide(false);
			upgradeButton.controlIsEnabled = true;
		}
	}
	
	/// <summary>
	/// Unlocks the General_Hickick skin once 100 stars are collected, both in saved data and on the
	/// live skins array, then redraws. The polling flag is cleared whether or not the unlock
	/// happened; while gameData is null the flag stays set and Update retries.
	/// </summary>
	void GiftSkin(){
		if(LoadSaveController.Instance.gameData != null){
			if(LoadSaveController.Instance.gameData.collectedStarCount >= 100){
				LoadSaveController.Instance.UnlockSkin(PlayerSkin.PlayerSkins.General_Hickick);			
				PlayerPointers.Instance.skins[(int)PlayerSkin.PlayerSkins.General_Hickick].unlocked = true;
				RefreshSkin();
			}
			checkGiftSkin=false;
		}
	}
	
	/// <summary>
	/// Same rule as GiftSkin, with a 200-star threshold for the Apache skin.
	/// </summary>
	void IndioSkin(){
		if(LoadSaveController.Instance.gameData != null){
			if(LoadSaveController.Instance.gameData.collectedStarCount >= 200){
				LoadSaveController.Instance.UnlockSkin(PlayerSkin.PlayerSkins.Apache);			
				PlayerPointers.Instance.skins[(int)PlayerSkin.PlayerSkins.Apache].unlocked = true;
				RefreshSkin();
			}
			checkIndioSkin=false;
		}
	}

	/// <summary>
	/// Recomputes the cached costs for the current selection and redraws costs, money, stars and
	/// description.
	/// </summary>
	public void RefreshButtons()
	{
		if((PlayerPointers.Instance==null)||(PlayerPointers.Instance.weaponManager==null))
			return;
		// Costs are set first, then ammo for weapon slots only, because SetAmmoCost indexes the
		// weapons array by selectedUpgradeID.
		SetUpgradeCost();
		
		// NOTE: only need to update this when we are selecting upgrades for the weapons...
		if(selectedUpgradeID<4)
			SetAmmoCost();
		
		// The label refresh needs characterPointers, because SetUpgradeDescription reads the
		// player controller and health script through it.
		if(PlayerPointers.Instance.characterPointers)
		{
			upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
			starCost.Text = selectedUpgradeCostStars.ToString();
			
			playerMoney.Text = "Money $ " + LoadSaveController.Instance.gameData.money;
			playerStars.Text = LoadSaveController.Instance.gameData.collectedStarCount.ToString();
			SetUpgradeDescription();
		}
	}
	
	void DialogOkButtonPress()
	{}
	
	/// <summary>
	/// Resets every preview (all four weapon and weapon-upgrade images, imagenChaleco, imagenBotas
	/// and the arrow), then turns on only what belongs to selectedUpgradeID and fills upgradeDesc.
	/// </summary>
	void SetUpgradeDescription()
	{	
		weaponUpgradeArrow.Hide(true);
		
		// Hide all weapon models 
		for(int i=0;i<4;++i)
		{
			PlayerPointers.Instance.weaponManager.weapons[i].ToggleWeaponImage(false);
			PlayerPointers.Instance.weaponManager.weapons[i].ToggleWeaponUpgradeImage(false);
		}
		imagenChaleco.SetActiveRecursively(false);
		imagenBotas.SetActiveRecursively(false);
		
		if(showStats)
		{
			weaponStatsObject.SetActiveRecursively(true);
		}
		else
		{
			weaponStatsObject.SetActiveRecursively(false);
		}
		
		switch(selectedUpgradeID)
		{
		case 0:
		case 1:
		case 2:
		case 3:
			upgradeDesc.Text = PlayerPointers.Instance.weaponManager.GetUpgradeDescription(selectedUpgradeID);
				
			// The level suffix appears only once the weapon is at level 1 or above, for example "
			// LV 2/5".
			if(PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].showLevelInUpgradeSceen && PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].weaponLevel>0)
				upgradeDesc.Text = upgradeDesc.Text + " LV "+PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].weaponLevel+"/"+PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].maxLevel;
			
			PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].ToggleWeaponImage(true);
				
			// When the next upgrade unlocks a weapon, the current and upgraded pictures are shown
			// side by side with the arrow at their Awake positions; otherwise the single picture
			// moves to the center and stats may be filled in.
			if(PlayerPointers.Instance.weaponManager.UnlockWeaponOnNextUpgrade(selectedUpgradeID))
			{
				weaponUpgradeArrow.Hide(false);
				
				PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].ToggleWeaponUpgradeImage(true);
				
				weaponPictureParent.localPosition = weaponPictureInitPos;
				weaponUpgradePictureParent.localPosition = weaponUpgradePictureInitPos;
			}
			else
			{
				weaponPictureParent.localPosition = centerPictureParent.localPosition;
				if(showStats)
				{
					weaponPower.Text = PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].power.ToString();
					weaponCrit.Text = PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].critChance.ToString();
					// Speed is shown as shots per second, the inverse of rateOfFire; 0.4 gives 2.5
					// with the "#.#" format.
					weaponSpeed.Text = (1.0f/PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].rateOfFire).ToString("#.#");
				}
				
			}
				
			break;
		case 4:
			imagenBotas.SetActiveRecursively(true);
			upgradeDesc.Text = PlayerPointers.Instance.characterPointers.playerController.GetUpgradeDescription();
			// Levels are stored from 0, so 1 is added for display: level 0 of max 3 reads "LV
			// 1/4".
			if(PlayerPointers.Instance.characterPointers.playerController.showLevelInUpgradeSceen)
				upgradeDesc.Text = upgradeDesc.Text + "\nLV "+(PlayerPointers.Instance.characterPointers.playerController.playerSpeedLevel+1)+"/"+(PlayerPointers.Instance.characterPointers.playerController.maxPlayerSpeedLevel+1);
			break;
		case 5:
			imagenChaleco.SetActiveRecursively(true);
			upgradeDesc.Text = PlayerPointers.Instance.characterPointers.healthScript.GetUpgradeDescription();
			if(PlayerPointers.Instance.characterPointers.healthScript.showLevelInUpgradeSceen)
				upgradeDesc.Text = upgradeDesc.Text + "\nLV "+(PlayerPointers.Instance.characterPointers.healthScript.healthLevel+1)+"/"+(PlayerPointers.Instance.characterPointers.healthScript.maxHealthLevel+1);
			break;
		case 6:
			RefreshSkin();
			break;
		}
	}
	
	/// <summary>
	/// Case 6 is not handled, so the skin tab keeps the zero costs that SelectClothes set.
	/// </summary>
	void SetUpgradeCost()
	{
		switch(selectedUpgradeID)
		{
		case 0:
		case 1:
		case 2:
		case 3:
			selectedUpgradeCost = PlayerPointers.Instance.weaponManager.GetUpgradeCost(selectedUpgradeID);
			selectedUpgradeCostStars = PlayerPointers.Instance.weaponManager.GetUpgradeStarCost(selectedUpgradeID);
			break;
		case 4:
			selectedUpgradeCost = PlayerPointers.Instance.characterPointers.playerController.GetSpeedUpgradeCost();
			selectedUpgradeCostStars = PlayerPointers.Instance.characterPointers.playerController.GetSpeedUpgradeStarCost();
			break;
		case 5:
			selectedUpgradeCost = PlayerPointers.Instance.characterPointers.healthScript.GetHealthUpgradeCost();
			selectedUpgradeCostStars = PlayerPointers.Instance.characterPointers.healthScript.GetHealthUpgradeStarCost();
			break;
			
		}
		upgradeCost.Text = buyUpgradeString + selectedUpgradeCost.ToString();
		starCost.Text = selectedUpgradeCostStars.ToString();
	}
	
	/// <summary>
	/// Fetches ammo price and count for weapon slots 1–3 and decides whether the buy-ammo row is
	/// visible; slot 0, speed and health hide it. The final max-ammo check can hide the row even
	/// after the switch has shown it.
	/// </summary>
	void SetAmmoCost()
	{
		switch(selectedUpgradeID)
		{
		case 0:
			buyAmmoRoot.SetActiveRecursively(false);		
			break;
		case 1:
		case 2:
		case 3:
			selectedAmmoCost = PlayerPointers.Instance.weaponManager.GetAmmoCost(selectedUpgradeID);
			selectedAmmoCount = PlayerPointers.Instance.weaponManager.GetAmmoCount(selectedUpgradeID);
			if(!PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].dummyWeapon)
			{
				buyAmmoRoot.SetActiveRecursively(true);
			}
			else
			{
				buyAmmoRoot.SetActiveRecursively(false);
			}
			break;
		case 4:
			buyAmmoRoot.SetActiveRecursively(false);		
			break;
		case 5:
			buyAmmoRoot.SetActiveRecursively(false);		
			break;
		}
		
		UpdateAmmoAmountText(selectedAmmoCount);
		
		if(PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].bulletCount >= PlayerPointers.Instance.weaponManager.weapons[selectedUpgradeID].maxAmmo)
		{
			buyAmmoRoot.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// For weapon slots 1–3 flagged dummyWeapon whose next upgrade is affordable in both money and
	/// stars, shows that slot's tutorial and selects it. Later matches override earlier ones, so
	/// the highest affordable slot ends up selected. Any match flashes the menu toggle and points
	/// the next tab at the upgrade screen.
	/// </summary>
	public void CheckForPossibleUpgrade()
	{
		int starCount = LoadSaveController.Instance.gameData.collectedStarCount;
		int moneyCount = LoadSaveController.Instance.gameData.money;
		bool possibleUpgrade = false;
		
		if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(1) && starCount >= PlayerPointers.Instance.weaponManager.GetUpgradeStarCost(1)
			&& moneyCount >= PlayerPointers.Instance.weaponManager.GetUpgradeCost(1) && PlayerPointers.Instance.weaponManager.weapons[1].dummyWeapon)
		{
			GlobalPointers.Instance.gameUI.tutorialController.ShowTutorial(6);
			SelectUpgrade(1);
			possibleUpgrade = true;
		}
		
		if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(2) && starCount >= PlayerPointers.Instance.weaponManager.GetUpgradeStarCost(2)
			&& moneyCount >= PlayerPointers.Instance.weaponManager.GetUpgradeCost(2) && PlayerPointers.Instance.weaponManager.weapons[2].dummyWeapon)
		{
			GlobalPointers.Instance.gameUI.tutorialController.ShowTutorial(7);
			SelectUpgrade(2);
			possibleUpgrade = true;
		}
		
		if(PlayerPointers.Instance.weaponManager.HasMoreUpgrades(3) && starCount >= PlayerPointers.Instance.weaponManager.GetUpgradeStarCost(3)
			&& moneyCount >= PlayerPointers.Instance.weaponManager.GetUpgradeCost(3) && PlayerPointers.Instance.weaponManager.weapons[3].dummyWeapon)
		{
			GlobalPointers.Instance.gameUI.tutorialController.ShowTutorial(8);
			SelectUpgrade(3);
			possibleUpgrade = true;
		}
		
		if(possibleUpgrade)
		{
			GlobalPointers.Instance.menuController.FlashMenuToggle(true);
			GlobalPointers.Instance.menuController.SetNextMenuTabIndex((int)MenuController.MenuTabs.UPGRADE);
		}
	}
	
	/// <summary>
	/// Formats the ammo label, for example 12 rounds at 100 as "Ammo x12  $100".
	/// </summary>
	void UpdateAmmoAmountText(int amount)
	{
		ammoCost.Text = "Ammo x" + amount + "  $"+selectedAmmoCost;
	}
	
	/// <summary>
	/// Marks the radio button for the given index; here 4 maps to armorButton and 5 to bootsButton,
	/// and any other value does nothing.
	/// </summary>
	public void SelectUpgrade(int id)
	{
		switch(id)
		{
		case 0:
			revolverButton.Value=true;
			break;
		case 1:
			shotgunButton.Value=true;
			break;
		case 2:
			gattlingGunButton.Value=true;
			break;
		case 3:
			molotovButton.Value=true;
			break;
		case 4:
			armorButton.Value=true;
			break;
		case 5:
			bootsButton.Value=true;
			break;
		}
	}
	
	void CrystalAchievementGetWeapon(){
	}
	
	void CrystalAchievementMax(){
	}
		
	/// <summary>
	/// Per-frame work: the skin preview pose is driven from the wall clock, and the skin unlock
	/// checks are throttled.
	/// </summary>
	void Update(){
		if(selectedUpgradeID == (int)MenuController.UpgradeOptions.SKIN){
			characterSkinAnimation["idle_01"].enabled = true;
			// Time is the number of seconds past the current minute, so 12.250 s gives 12.25; the
			// idle clip is posed from the clock and jumps back to 0 at each new minute.
			characterSkinAnimation["idle_01"].time = System.DateTime.Now.Second + ((float)System.DateTime.Now.Millisecond/1000f);			
			characterSkinAnimation.Sample();
		}
		
		// The unlock checks run only on every 30th frame, and only while their flags are set.
		if(Time.frameCount%30 == 0){
			if(checkGiftSkin){
				GiftSkin();
			}
			if(checkIndioSkin){
				IndioSkin();
			}
		}
	}
}
