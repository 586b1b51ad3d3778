/*
 * Manages one character's fixed weapon slots, for either a player or an NPC, and routes firing,
 * selection, ammo, upgrades and HUD updates through them. Awake resolves the health, controller
 * and animation references, either from CharacterPointers or from sibling components. For players,
 * Start runs Init, which loads each slot's prefab from Resources by its saved path and then
 * restores saved levels and ammo. Each frame, Update fires the current weapon or ticks inactive
 * updates, depending on the NPC fire flag or the player's input. Slot 0 is the fallback weapon,
 * slots 1 and 2 have radio buttons and ammo labels, and slot 3 holds the explosive. Upgrades
 * either apply per-level stats or swap in a new prefab, and they write levels and paths into the
 * shared save data.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Contains a container of guns to easily swap between and initialise players with.
/// </summary>
public class WeaponManager : MonoBehaviour 
{
	private const string weaponsPath="Weapons";
    private PlayerController playerController;

    /// <summary>
    /// Chooses between two branches: the NPC branch, driven by npcFireFlag, and the player branch,
    /// which uses joystick input, HUD buttons and save data. Start calls Init only when this is
    /// false.
    /// </summary>
    public bool isNpc = true;

	//Setup references
	private Health health;
    /// <summary>
    /// Holds the slots indexed by weapon ID. Player code indexes slots 0 to 3 directly, so the
    /// array needs at least four non-null entries.
    /// </summary>
    public Weapon[] weapons;
	/// <summary>
	/// Init overwrites these button and label references with the HUD's own, so inspector values
	/// only matter before Init runs.
	/// </summary>
	public UIRadioBtn weaponButon1;
	public UIRadioBtn weaponButon2;
    public UIRadioBtn weaponButon3;
    public UIButton molotovButon;
    public SpriteText weapon2AmmoLabel;
    public SpriteText weapon3AmmoLabel;
    public SpriteText weapon4AmmoLabel;

	//Current weapons
	public int currentWeapon = 0;
	public VirtualJoystick weaponJoystick;
	public LayerMask molotovRayMask;

	/// <summary>
	/// Holds the point hit by the molotov aiming ray. With several hits it ends as whichever hit
	/// RaycastAll returned last, and that order is not guaranteed.
	/// </summary>
	private Vector3 molotovRayHitPosition;

	/// <summary>
	/// Set by SetAdvancedMolotovPosition, cleared by FireMolotov, and exposed through
	/// IsSpecialMolotov.
	/// </summary>
	private bool specialMolotov = false;

	/// <summary>
	/// When set, Update rewrites the current weapon's onlyFireOnTarget every frame.
	/// </summary>
	public bool autoCombatMode = false;

	public bool hideWeaponsOnStart = false;

	public bool loadWeaponLevels = false;
	
	/// <summary>
	/// Update reads this flag to pick between FireWeapon and InactiveWeaponUpdate for NPCs.
	/// NPCFireToggle sets it, and HideWeaponsCoroutine clears it.
	/// </summary>
	protected bool npcFireFlag = false;
	
	/// <summary>
	/// HideWeaponsCoroutine sets this flag, and both ShowCurrentWeapon and FireWeapon clear it.
	/// WeaponsHidden reports it.
	/// </summary>
	private bool weaponHidden = false;
	private CharacterAnimation charAnimController;

	//Adding characterPointer for non-singleton weaponManagers
	public CharacterPointers characterPointers;

	/// <summary>
	/// Sets the character pointers. Called when WeaponManager is spawned at runtime and such.
	/// </summary>
	/// <param name="charPointers">The character pointers.</param>
	public void SetCharacterPointers(CharacterPointers charPointers)
	{
		// Only stores the pointers. Unlike GetCharacterPointers, it does not push them into the
		// weapons.
		characterPointers = charPointers;
	}

	[ContextMenu("SetCharacterPointers")]
	private void GetCharacterPointers()
	{
		// Replaces the pointers with the sibling CharacterPointers component, which is null if
		// there is none. Each non-null slot then receives those pointers and rebuilds its own
		// references and level references.
		characterPointers = GetComponent<CharacterPointers>();

		for(int i = 0; i < weapons.Length; i++)
		{
			if(weapons[i] != null)
			{
				weapons[i].characterPointers = characterPointers;
				weapons[i].SetPointers();
				weapons[i].SetWeaponLevelPointers();
			}
		}
	}

	void Awake () 
	{
		// Pointers assigned beforehand are kept as they are. Otherwise the sibling lookup runs,
		// which also pushes the pointers into every weapon.
		if(!characterPointers)
			GetCharacterPointers();

		if(characterPointers)
		{
            playerController = characterPointers.playerController;
			health = characterPointers.healthScript;
			charAnimController = characterPointers.characterAnimation;
		}
		else
		{
            // Without pointers, the references come from components on this same GameObject.
            playerController = GetComponent<PlayerController>();
			health = GetComponent<Health>();
			charAnimController = GetComponent<CharacterAnimation>();
		}
	}
	
	IEnumerator Start () 
	{
		if(!isNpc)
			Init();

		//Hide weapon models at the beginning of a game if we activate this bool.
		//This is useful when we have a cinematic at the start of a game and we do not
		//want the player's weapons to be visible during the cinematic.
        yield return null;

        // Visibility is decided one frame after Init. If hideWeaponsOnStart or the actor's cinema
        // flag is set, every slot is hidden, and HideAllWeapons defers that by one more frame.
        // Otherwise only the current slot is shown.
        if (hideWeaponsOnStart || (characterPointers && characterPointers.actor.hideWeaponsOnCinemaStart))
        {
            HideAllWeapons();
        }
        else
        {
            ShowCurrentWeapon();
        }
    }

    /// <summary>
    /// Repeats Start's visibility choice on every enable, without the one-frame wait. Unity also
    /// calls OnEnable before Start on the first enable.
    /// </summary>
    void OnEnable()
    {
        if (hideWeaponsOnStart || (characterPointers && characterPointers.actor.hideWeaponsOnCinemaStart))
        {
            HideAllWeapons();
        }
        else
        {
            ShowCurrentWeapon();
        }
    }
    
    public bool IsSpecialMolotov
    {
        get
        {
            return specialMolotov;
        }
    }


    public void ResetWeapons()
    {
        // Only NPCs reset their weapons, and every slot must be non-null.
        if (isNpc)
        {
            for (int i = 0; i < weapons.Length; i++)
            {
                weapons[i].ResetNPCWeapon();
            }
        }
    }

	// Update is called once per frame
	void Update () 
	{
        if (autoCombatMode)
        {
            // Only a player in combat mode limits firing to targets. NPCs are always unrestricted
            // while autoCombatMode is on.
            if (!isNpc && PlayerPointers.Instance.playerController.InCombatMode)
            {
                weapons[currentWeapon].onlyFireOnTarget = true;
            }
            else
            {
                weapons[currentWeapon].onlyFireOnTarget = false;
            }
        }


		// Dead characters, and actors in cinema mode, neither fire nor run inactive updates in
		// this frame.
		if(!health.IsDeath)
		{
			if(!characterPointers || !characterPointers.actor.cinemaMode)
			{
				//States for NPC keys
		        if (isNpc && health.enabled)
		        {
						// For an NPC with an enemy AI script, or with an NPC AI that is attacking,
						// the current weapon is forced visible every frame. ShowCurrentWeapon
						// returns early once the weapon is already visible.
						if (characterPointers && (characterPointers.enemyAIScript || (characterPointers.aiNPC && characterPointers.aiNPC.IsAttacking())))
						{
							//Quick sollution to fire delay fast enemies bug
							ShowCurrentWeapon();
						}

					//npcFireFlag is turned on and off from outside this class by either an ai script, or an ai delegate script
					if (npcFireFlag)
					{
						// FireWeapon still checks canFire, so LockFire can mute an NPC whose flag
						// stays set.
						FireWeapon();
					}
			        else
					{
			            GetCurrentWeapon().InactiveWeaponUpdate();
			        }
                }

                //States for player keys
                if (!isNpc && health.enabled)
                {
                    // The player fires while the fire joystick is held and its GameObject is
                    // active, or while the controller reports arrow fire.
                    if ((weaponJoystick && weaponJoystick.JoystickPressed && weaponJoystick.gameObject.active) || playerController.usingArrowFire)
                    {
                        FireWeapon();
                    }
					else
					{
                        weapons[currentWeapon].InactiveWeaponUpdate();
                    }
					
					// Ticks the other slots 0 to 3 every frame. When the current weapon is
					// overheated, it ticks all four, so in a frame without firing the current slot
					// gets two inactive updates.
					for (int i = 0; i < 4; i++)
					{
					    if (i != currentWeapon || weapons[currentWeapon].IsOverHeated == true)
					    {
					        weapons[i].InactiveWeaponUpdate();
					    }
					}
                }
            }
		}
	}
	
	/// <summary>
	/// Marks one of the three radio buttons as selected and scales it to 1.5, resetting the other
	/// two to scale 1. Slots 1 and 2 switch only while their weapon has bullets, otherwise the
	/// buttons stay as they were. Any other index does nothing.
	/// </summary>
	private void SetWeaponButtonStateMAC(int buttonIndex)
	{
	    switch (buttonIndex)
	    {
            case 0:
                weaponButon1.Value = true;
                weaponButon1.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                weaponButon2.Value = false;
                weaponButon2.transform.localScale = new Vector3(1f, 1f, 1f);
                weaponButon3.Value = false;
                weaponButon3.transform.localScale = new Vector3(1f, 1f, 1f);
                break;

	        case 1:
	            if (weapons[1].bulletCount > 0)
	            {
	                weaponButon2.Value = true;
	                weaponButon2.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
	                weaponButon1.Value = false;
	                weaponButon1.transform.localScale = new Vector3(1f, 1f, 1f);
	                weaponButon3.Value = false;
	                weaponButon3.transform.localScale = new Vector3(1f, 1f, 1f);
	            }
	            break;
	        case 2:
                if (weapons[2].bulletCount > 0)
                {
                    weaponButon3.Value = true;
                    weaponButon3.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    weaponButon2.Value = false;
                    weaponButon2.transform.localScale = new Vector3(1f, 1f, 1f);
                    weaponButon1.Value = false;
                    weaponButon1.transform.localScale = new Vector3(1f, 1f, 1f);
                }
	            break;
	    }
    }

	private void OnDestroy()
	{
        for (int i = 0; i < weapons.Length; i++)
	    {
	    }
	}


	/// <summary>
	/// Shared firing path for both NPCs and the player.
	/// </summary>
	public void FireWeapon()
	{
        // canFire is cleared by LockFire or SetCanFireFlag. While it is false, the call returns
        // before any visibility or label change.
        if (!canFire)
            return;

		// For the player, firing any slot hides the slot-3 prop, which SetAdvancedMolotovPosition
		// shows while aiming.
		if(!isNpc && weapons[3])
			weapons[3].HideProp();

		// A hidden current weapon is revealed before it fires.
		if(!weapons[currentWeapon].IsVisible())
            weapons[currentWeapon].ShowWeapon();

		weapons[currentWeapon].Fire();

			// Clears the hidden flag without touching the other slots, so after a hide-all only
			// the firing weapon becomes visible.
			weaponHidden = false;
			
		UpdateAmmoLabels();
	}
	
	public void UpdateAmmoLabels()
	{
		// NPCs never touch labels. Slot 0 has no label, so firing it changes no text.
		if(!isNpc)
		{
			switch(currentWeapon)
			{
			   	case 0:
					break;
				case 1:
					weapon2AmmoLabel.Text = weapons[1].bulletCount.ToString();
				   break;
				case 2:
					weapon3AmmoLabel.Text = weapons[2].bulletCount.ToString();
					break;
				case 3:
					weapon4AmmoLabel.Text = weapons[3].bulletCount.ToString();
					break;
			}
		}
	}

	public void UpdateAllAmmoLabels()
	{
		// Unlike UpdateAmmoLabels, this does not check isNpc. Null slots are skipped through
		// Unity's object-to-bool conversion, but the three labels must be assigned.
		if(weapons[1])
			weapon2AmmoLabel.Text = weapons[1].bulletCount.ToString();
		if(weapons[2])
			weapon3AmmoLabel.Text = weapons[2].bulletCount.ToString();
		if(weapons[3])
			weapon4AmmoLabel.Text = weapons[3].bulletCount.ToString();
	}

	public void AmmoPickup(WeaponAmmo ammoInfo)
	{
        // Adds the pickup, clamps the total to maxAmmo, and saves it. Example: bulletCount 40,
        // amount 20 and maxAmmo 50 give 60, which is clamped to 50, and 50 is stored in
        // weaponAmmo.
        weapons[ammoInfo.weaponID].bulletCount += ammoInfo.amount;

        if (weapons[ammoInfo.weaponID].bulletCount > weapons[ammoInfo.weaponID].maxAmmo)
            weapons[ammoInfo.weaponID].bulletCount = weapons[ammoInfo.weaponID].maxAmmo;

        LoadSaveController.Instance.gameData.weaponAmmo[ammoInfo.weaponID] = weapons[ammoInfo.weaponID].bulletCount;

	    // Slot 0 has no case here, so its pickups update only the count and the save data.
	    switch (ammoInfo.weaponID)
        {
            case 1:
                // Dummy weapons keep their button disabled, but their label still shows the new
                // count.
                if (!weapons[ammoInfo.weaponID].dummyWeapon)
                    weaponButon2.controlIsEnabled = true;
                weapon2AmmoLabel.Text = weapons[ammoInfo.weaponID].bulletCount.ToString();
                break;
            case 2:
                if (!weapons[ammoInfo.weaponID].dummyWeapon)
                    weaponButon3.controlIsEnabled = true;
                weapon3AmmoLabel.Text = weapons[ammoInfo.weaponID].bulletCount.ToString();
                break;
            case 3:
                if (!weapons[ammoInfo.weaponID].dummyWeapon)
                    GlobalPointers.Instance.playerHUD.EnableCurrentExplosiveWeaponButton();
				weapon4AmmoLabel.Text = weapons[ammoInfo.weaponID].bulletCount.ToString();
                break;
        }
			
	}

	public void WeaponIsOutOfAmmo()
	{
		// For the player, disables the empty slot's button and falls back to slot 0, restoring its
		// speed modifier. NPCs are left untouched. With currentWeapon already 0, slot 0 is simply
		// hidden and shown again.
		if(!isNpc)
		{
            switch (currentWeapon)
            {
                case 1:
					weaponButon2.controlIsEnabled = false;
                    break;
                case 2:
                    weaponButon3.controlIsEnabled = false;
                    break;
                case 3:
                    GlobalPointers.Instance.playerHUD.DissableCurrentExplosiveWeaponButton();
                    break;
                default:
					break;
            }
			
            // Selects slot 0's radio button through the global HUD rather than through the
            // weaponButon1 field.
            GlobalPointers.Instance.playerHUD.weaponButon1.Value = true;
            weapons[currentWeapon].HideWeapon();
			currentWeapon = 0;
			weapons[currentWeapon].ShowWeapon();
			playerController.SetMovementSpeedModifier(weapons[currentWeapon].characterSpeedModifier);
		}
	}

    public void MolotovIsOutOfAmmo()
    {
        GlobalPointers.Instance.playerHUD.DissableCurrentExplosiveWeaponButton();
    }


	public bool MolotovReady()
	{
		return weapons[3].IsReadyToFire;
	}

    public void SelectWeaponInSlot1()
    {
        // Hides the old weapon and shows slot 0, applies its speed modifier, and switches the HUD
        // to the bullets display using that slot's ready count and cartridge size.
        weapons[currentWeapon].HideWeapon();
        currentWeapon = 0;
        weapons[currentWeapon].ShowWeapon();
        playerController.SetMovementSpeedModifier(weapons[currentWeapon].characterSpeedModifier);
		GlobalPointers.Instance.playerHUD.hudBullets.ShowBulletsUI(weapons[0].readyBulletCount , weapons[0].cartridgeSize);
        GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
        GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
   }

    public void SelectWeaponInSlot2()
    {
        // Same sequence for slot 1, using the shotgun display with slot 1's ready count and
        // cartridge size.
        weapons[currentWeapon].HideWeapon();
        currentWeapon = 1;
        weapons[currentWeapon].ShowWeapon();
        playerController.SetMovementSpeedModifier(weapons[currentWeapon].characterSpeedModifier);
		GlobalPointers.Instance.playerHUD.hudBullets.ShowShotgunUI(weapons[1].readyBulletCount , weapons[1].cartridgeSize);
        GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
        GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
    }

    public void SelectWeaponInSlot3()
    {
        // Same sequence for slot 2. The gattling display takes no counts.
        weapons[currentWeapon].HideWeapon();
        currentWeapon = 2;
        weapons[currentWeapon].ShowWeapon();
        playerController.SetMovementSpeedModifier(weapons[currentWeapon].characterSpeedModifier);
        GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
        GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
        GlobalPointers.Instance.playerHUD.hudBullets.ShowGattlingUI();
    }

	public void SelectWeapon(int weaponID)
    {
        // Unlike the SelectWeaponInSlot methods, this leaves the movement speed modifier
        // unchanged; RefreshWeaponParams applies it. IDs other than 0 to 2 change no HUD display.
        weapons[currentWeapon].HideWeapon();
        currentWeapon = weaponID;
        weapons[currentWeapon].ShowWeapon();
		
		switch(weaponID)
		{
			case 0:
				GlobalPointers.Instance.playerHUD.hudBullets.ShowBulletsUI(weapons[weaponID].readyBulletCount, weapons[weaponID].cartridgeSize);
				GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
				GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
				break;
			case 1:
				GlobalPointers.Instance.playerHUD.hudBullets.ShowShotgunUI(weapons[weaponID].readyBulletCount, weapons[weaponID].cartridgeSize);
				GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
				GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
				break;
			case 2:
				GlobalPointers.Instance.playerHUD.hudBullets.ShowGattlingUI();
				GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
				GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
				break;
		}
    }

    public void RefreshWeaponParams()
    {
        playerController.SetMovementSpeedModifier(weapons[currentWeapon].characterSpeedModifier);
    }

    public void FireMolotov()
    {
		// Fires slot 3 through FireSpecial using the character animation, then clears
		// specialMolotov.
		weapons[3].FireSpecial(charAnimController);
		// The label and button update run one frame later through RefreshMolotovAmmo, so the count
		// is read a frame after FireSpecial.
		StartCoroutine(RefreshMolotovAmmo());
		
        specialMolotov = false;
    }
	
	IEnumerator RefreshMolotovAmmo()
	{
		yield return null;
		weapon4AmmoLabel.Text = weapons[3].bulletCount.ToString();
		
		// The explosive button is disabled at zero or below and enabled otherwise.
		if(weapons[3].bulletCount <= 0)
		{
			GlobalPointers.Instance.playerHUD.CurrentExplosiveButton.controlIsEnabled = false;
		}
		else
		{
			GlobalPointers.Instance.playerHUD.CurrentExplosiveButton.controlIsEnabled = true;
		}
	}
	
	
	
	
    public void SetAdvancedMolotovPosition(Ray cameraRay)
    {
		// Enters special-molotov mode and hides all weapons, which takes effect one frame later
		// through HideWeaponsCoroutine. The camera ray is then cast up to 100 units against
		// molotovRayMask.
		specialMolotov = true;
		HideAllWeapons();

        RaycastHit[] ray = Physics.RaycastAll(cameraRay, 100, molotovRayMask);

        // Every hit shows the prop, aims the projectile, enables strafe for 1 and turns the player
        // toward the point, so with several hits the last one processed wins. With no hits, only
        // the flag and the hiding take effect.
        for (int i = 0; i < ray.Length; i++)
        {
            molotovRayHitPosition = ray[i].point;
            // The direction runs from the player's transform to the hit point and is normalized
            // before it becomes the facing direction.
            Vector3 directionToSpeedLookTarget = molotovRayHitPosition - PlayerPointers.Instance.characterPointers.characterTransform.position;

			weapons[3].ShowProp();
			weapons[3].EnableFireProjectileAtTarget(molotovRayHitPosition);
            PlayerPointers.Instance.playerController.ActivateStrafeMode(1f);
			PlayerPointers.Instance.playerController.DissableFireJoystick();
			PlayerPointers.Instance.playerController.SetFacingDirection( directionToSpeedLookTarget.normalized);
        }
    }

    public void HideAllWeapons()
    {
		StartCoroutine(HideWeaponsCoroutine());   
    }
	
	IEnumerator HideWeaponsCoroutine()
	{
		//Have to wait for the end of the frame, othervise the "weaponHidden" flag breaks the "ShowWeapons()" function
		yield return null;
		// Hiding also stops NPC firing by clearing npcFireFlag.
		NPCFireToggle(false);
		
		
		weaponHidden = true;
		// foreach assumes every slot is non-null.
		foreach (Weapon weapon in weapons)
		{
			weapon.HideWeapon();
		}
	}

    public void ShowCurrentWeapon()
    {
		// The flag is cleared even when the method then returns early.
		weaponHidden = false;
		
		// Returns early when the current weapon is already visible, so the other slots are only
		// re-hidden, and the bone attachment only redone, when the current one was hidden.
		if(weapons[currentWeapon].IsVisible() == true)
		{
			return;
		}
		
		//Instead of calling just one weapon.ShowWeapon, we hide the previously activated weapons, just in case.
		for(int i = 0; i<weapons.Length; ++i)
		{
			if(i == currentWeapon)
			{
				weapons[i].ShowWeapon();
				weapons[i].AttachWeaponToBone();
			}
			else
			{
				weapons[i].HideWeapon();
			}
		}
    }
	
	public bool WeaponsHidden()
	{
		return weaponHidden;
	}

	/// <summary>
	/// Coroutine that applies each slot's stored level. Example: with weaponLevel 1 and three
	/// entries, entry 1 supplies rate of fire, power and crit, while entries 0 and 2 only hide
	/// their upgradeWeapon if one is set.
	/// </summary>
	public IEnumerator UpdateWeapons()
	{
		//For each weapon slot
		for (int i = 0; i < weapons.Length; i++)
		{
			int weaponLevel = weapons[i].weaponLevel;
			
			//For each possible weapon level
			for (int j = 0; j < weapons[i].weaponLevelSettings.Length; j++)
			{
				//Set each weapon that is set and don't show it
				if (j == weaponLevel)
				{
					float rateOfFire = weapons[i].weaponLevelSettings[j].rateOfFire;
					float power = weapons[i].weaponLevelSettings[j].power;
					float crit = weapons[i].weaponLevelSettings[j].critChance;
					
					// LoadWeaponIntoSlot replaces weapons[i] with a new instance. The stats read
					// from the old weapon's entry are then applied to it, and later iterations of
					// j read the new weapon's settings.
					if(weapons[i].weaponLevelSettings[weaponLevel].loadWeaponAsset == true)
					{
						LoadWeaponIntoSlot(i, weapons[i].weaponLevelSettings[weaponLevel].upgradeWeaponPath);
                    }
					else if(weapons[i].weaponLevelSettings[weaponLevel].upgradeWeapon)
					{
						// The previous weapon is hidden, not destroyed, and the upgrade weapon
						// takes over the level index.
						Weapon previousWeapon = weapons[i];
						weapons[i] = weapons[i].weaponLevelSettings[weaponLevel].upgradeWeapon;
						weapons[i].weaponLevel = weaponLevel;
						previousWeapon.HideWeapon();
					}
					
					weapons[i].SetWeaponParams(rateOfFire, power, crit);
				}
				else if (weapons[i].weaponLevelSettings[j].upgradeWeapon)
				{
					weapons[i].weaponLevelSettings[j].upgradeWeapon.HideWeapon();
				}
			}
		}

        // Waits one frame before warming shaders and reshowing the current weapon.
        yield return null;
        Shader.WarmupAllShaders();
        ShowCurrentWeapon();
    }

	[ContextMenu("Refresh Weapons")]
	private void RefreshWeapons()
	{
		// The editor context menu runs the same coroutine.
		StartCoroutine( UpdateWeapons() );
	}

	public bool UpgradeWeapon(int id)
	{
        // Raises slot id by one level and always returns true, even when no next entry exists.
        // Example: at level 2 with four entries and no asset loading, entry 3's stats are applied
        // and level 3 is saved.
        int weaponCurrentLevel = weapons[id].weaponLevel;
        int weaponNextLevel = weaponCurrentLevel + 1;

        for (int i = 0; i < weapons[id].weaponLevelSettings.Length; i++)
        {
            // This condition depends only on the current level, not on i. So it either triggers on
            // the first pass, saving and loading the entry's prefab and then stopping without
            // incrementing the level, or it never triggers.
            if (weapons[id].weaponLevelSettings[weaponCurrentLevel].loadWeaponAsset == true)
            {
				LoadSaveController.Instance.gameData.weaponPaths[id] = weapons[id].weaponLevelSettings[weaponCurrentLevel].upgradeWeaponPath;
                LoadWeaponIntoSlot(id, weapons[id].weaponLevelSettings[weaponCurrentLevel].upgradeWeaponPath);

                //Refreshing weapon levels when loading a new weapon at runtime
                if (currentWeapon == id)
                {
                    switch (id)
                    {
                        case 0:
                            GlobalPointers.Instance.playerHUD.hudBullets.ShowBulletsUI(weapons[id].readyBulletCount, weapons[id].cartridgeSize);
                            GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
                            GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
                            break;
                        case 1:
                            GlobalPointers.Instance.playerHUD.hudBullets.ShowShotgunUI(weapons[id].readyBulletCount, weapons[id].cartridgeSize);
                            GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
                            GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
                            break;
                        case 2:
                            GlobalPointers.Instance.playerHUD.hudBullets.ShowGattlingUI();
                            GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
                            GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
                            break;
                    }
                }
                break;
            }
			else if (i == weaponNextLevel)
			{
                float rateOfFire = weapons[id].weaponLevelSettings[i].rateOfFire;
				float power = weapons[id].weaponLevelSettings[i].power;
				float crit = weapons[id].weaponLevelSettings[i].critChance;
				
				weapons[id].SetWeaponParams(rateOfFire, power, crit );
				
				weapons[id].weaponLevel++;
			}
		}

        // Saves the slot's level. After an asset load, this is the level stored on the newly
        // loaded weapon.
        LoadSaveController.Instance.gameData.weaponLevels[id] = weapons[id].weaponLevel;

        if (currentWeapon == id)
        {

            // Reshows the weapon after 0.1 s through a name-based Invoke, so a rename of
            // ShowCurrentWeapon is not caught at compile time.
            Invoke("ShowCurrentWeapon", 0.1f);
        }

        Shader.WarmupAllShaders();
        return true;
	}
	
	
	public Weapon GetCurrentWeapon()
	{
		return weapons[currentWeapon];
	}
	
	public int GetWeaponLevel(int id)
	{
		return weapons[id].weaponLevel;
	}

	public string GetWeaponName(int id)
	{
		return weapons[id].weaponName;
	}

	public int GetUpgradeCost(int id)
	{
	    // Reads the entry indexed by the current level. Returns 0 when the settings are null or
	    // the level is past the last entry.
	    if (weapons[id].weaponLevelSettings != null && weapons[id].weaponLevelSettings.Length > GetWeaponLevel(id))
	    {
	        return weapons[id].weaponLevelSettings[GetWeaponLevel(id)].upgradeCost;
	    }
        return 0;
	}

    public int GetUpgradeStarCost(int id)
    {
        if (weapons[id].weaponLevelSettings != null && weapons[id].weaponLevelSettings.Length > GetWeaponLevel(id))
        {
            return weapons[id].weaponLevelSettings[GetWeaponLevel(id)].upgradeCostStars;
        }
        return 0;
    }

	public int GetAmmoCost(int id)
	{
		// Every slot costs 100, regardless of id.
		int ammoCost = 100;
		return ammoCost;
	}

	public int GetAmmoCount(int id)
	{
		// Fixed counts per slot: 12 for slot 1, 50 for slot 2 and 5 for slot 3. Slot 0 and any
		// other id give 0.
		int ammoCount = 0;
		
		switch(id)
		{
			case 1:
				ammoCount = 12;
				break;
			case 2:
				ammoCount = 50;
				break;
			case 3:
				ammoCount = 5;
				break;
		}
		return ammoCount;
	}

	public string GetUpgradeDescription(int id)
	{
	    // The current level must index an existing settings entry. Returns the text of the entry's
	    // description asset, or an empty string when none is set.
	    if (weapons[id].weaponLevelSettings[GetWeaponLevel(id)].upgradeDescription != null)
	    {
	        return weapons[id].weaponLevelSettings[GetWeaponLevel(id)].upgradeDescription.text;
	    }
	    return string.Empty;
	}
	
	//Returns false if there are no more weapon upgrades
	//Returns true if we can upgrade the weapon
	//Also returns true if we are about to get a new weapon ( loadWeaponAsset = true ) on the next weapon level
	public bool HasMoreUpgrades(int id)
	{
		// Example: with maxLevel 3 at level 3, an entry without asset loading gives false, while
		// loadWeaponAsset true gives true. Because of short-circuiting, entries are only read once
		// the level reaches maxLevel.
		if(weapons[id].weaponLevel >= weapons[id].maxLevel && weapons[id].weaponLevelSettings[weapons[id].weaponLevel].loadWeaponAsset == false)
		{
			return false;
		}
		
		return true;
	}

	
	private void Init()
	{
		// Loads the player's four slots from saved prefab paths. It then points the buttons,
		// labels and joystick at the HUD, restores levels and ammo, and sets the bullet bar for
		// the current slot.
		if(!isNpc)
		{
			for (int i = 0; i < 4; i++)
			{
				string weaponPath = LoadSaveController.Instance.gameData.weaponPaths[i];
			
				// In arcade mode, a saved path that contains "Starting" has its first 8 characters
				// removed, and "Grenade" in it becomes "Molotov".
				if(GameState.Instance.arcadeMode && weaponPath.Contains("Starting") )
				{
					Debug.Log("Loading: " +weaponPath);
					weaponPath = weaponPath.Remove(0, 8);
					
					if(weaponPath.Contains("Grenade"))
					{
						weaponPath = weaponPath.Replace("Grenade", "Molotov");
					}
				}
				
				LoadWeaponIntoSlot(i, weaponPath );
			}
			
			
			//Default the player to the first weapon
			GlobalPointers.Instance.gameUI.playerHUD.weaponButon1.Value = true;	
			weaponJoystick = GlobalPointers.Instance.gameUI.playerHUD.fireJoystick;
			
			//Set the GUI ammo count for all weapons
			GlobalPointers.Instance.gameUI.playerHUD.weapon2AmmoLabel.Text = weapons[1].bulletCount.ToString();
			GlobalPointers.Instance.gameUI.playerHUD.weapon3AmmoLabel.Text = weapons[2].bulletCount.ToString();
			GlobalPointers.Instance.gameUI.playerHUD.weapon4AmmoLabel.Text = weapons[3].bulletCount.ToString();
			
			weaponButon1 = GlobalPointers.Instance.gameUI.playerHUD.weaponButon1;
			weaponButon2 = GlobalPointers.Instance.gameUI.playerHUD.weaponButon2;
			weaponButon3 = GlobalPointers.Instance.gameUI.playerHUD.weaponButon3;
			weapon2AmmoLabel = GlobalPointers.Instance.gameUI.playerHUD.weapon2AmmoLabel;
			weapon3AmmoLabel = GlobalPointers.Instance.gameUI.playerHUD.weapon3AmmoLabel;
			weapon4AmmoLabel = GlobalPointers.Instance.gameUI.playerHUD.weapon4AmmoLabel;
			
			//Load the weapon levels
			if (Application.isEditor)
			{
			    if (loadWeaponLevels)
				LoadWeaponLevels();
			}
			else
			{
				LoadWeaponLevels();
			}
			
			//Set the weapon UI bullet bar parameters
			switch(currentWeapon)
			{
				case 0:
				GlobalPointers.Instance.playerHUD.hudBullets.ShowBulletsUI(weapons[currentWeapon].readyBulletCount , weapons[currentWeapon].cartridgeSize);
			        GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
			        GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
					break;
				case 1:
				GlobalPointers.Instance.playerHUD.hudBullets.ShowShotgunUI(weapons[currentWeapon].readyBulletCount , weapons[currentWeapon].cartridgeSize);
			        GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
			        GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
					break;
				case 2:
				    GlobalPointers.Instance.playerHUD.hudBullets.ShowGattlingUI();
			        GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
			        GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
					break;
			}
		}
	}

    /// <summary>
    /// FireWeapon checks this gate first.
    /// </summary>
    protected bool canFire = true;

	public void SetCanFireFlag(bool state)
    {
        canFire = state;
    }

    public IEnumerator LockFire(float time)
    {
        // Overlapping locks are not tracked. The first lock to finish sets canFire back to true,
        // and any running lock undoes SetCanFireFlag(false) when it ends.
        canFire = false;
        yield return new WaitForSeconds(time);
        canFire = true;
    }

    public void LockFireForSeconds(float time)
    {
        StartCoroutine(LockFire(time));
    }
	
	
	private void Destroy()
	{
        // Drops the UI references, then cancels pending Invoke calls and stops this component's
        // coroutines.
        weaponJoystick = null;

		 weaponButon1 = null;
		 weaponButon2 = null;
		 weaponButon3 = null;
		 molotovButon = null;
		
		 weapon2AmmoLabel = null;
		 weapon3AmmoLabel = null;
		 weapon4AmmoLabel = null;
		
		 CancelInvoke();
		 StopAllCoroutines();
	}
	
	
	public void NPCFireToggle(bool state)
	{
		npcFireFlag = state;
	}
	
	
	public void LoadWeaponIntoSlot(int weaponSlot, string path)
	{
        // Instantiates the prefab at Resources path "Weapons/" + path and wires it to this manager
        // and the character's bones. It then destroys the old slot weapon, places the menu images,
        // and applies the stats for the new weapon's own level.
        if(UnityEngine.Debug.isDebugBuild)
			Debug.Log("Loading weapon with path " + path );
	
		//If we load a weapon from the editor, or we want to remove the weapon from a slot
		if(path == "NA")
		{
			DissableWeaponButton(weaponSlot);
			return;
		}

		// Resources.Load returns null for an unknown path, and Instantiate then throws, so every
		// path must name a GameObject prefab.
		GameObject weapon1 = (GameObject)Instantiate(Resources.Load("Weapons/" + path, typeof(GameObject)));
		// This local shadows the currentWeapon index field. Within this method it refers to the
		// new Weapon.
		Weapon currentWeapon = weapon1.GetComponent<Weapon>();
		currentWeapon.SetWeaponManager(this);
        currentWeapon.characterPointers = characterPointers;
        currentWeapon.SetPointers();
        // characterPointers must be set, and its attachmentPoints must cover the weapon's bone
        // indices.
        currentWeapon.AttachWeaponToBone(characterPointers.attachmentPoints[currentWeapon.parentBoneIndex]);
        
		if (currentWeapon.prop)
		{
            currentWeapon.AttachPropToBone(characterPointers.attachmentPoints[currentWeapon.propParentBoneIndex]);
        }
			
		// The old weapon is destroyed after the new one is attached, but before the slot is
		// overwritten.
		if(weapons[weaponSlot])
			weapons[weaponSlot].DestroyWeapon();
		
		if(currentWeapon.weaponImage)
		{
			currentWeapon.weaponImage.parent = GlobalPointers.Instance.menuController.upgradeController.weaponPictureParent;
			currentWeapon.weaponImage.localPosition = currentWeapon.weaponImagePositionOffset;
			currentWeapon.weaponImage.localEulerAngles = currentWeapon.weaponImageRotationOffset;
			currentWeapon.weaponImage.localScale = currentWeapon.weaponImageScaleOffset;
		}
		
		if(currentWeapon.weaponUpgradeImage)
		{
			currentWeapon.weaponUpgradeImage.parent = GlobalPointers.Instance.menuController.upgradeController.weaponUpgradePictureParent;
			currentWeapon.weaponUpgradeImage.localPosition = currentWeapon.weaponUpgradeImagePositionOffset;
			currentWeapon.weaponUpgradeImage.localEulerAngles = currentWeapon.weaponUpgradeImageRotationOffset;
			currentWeapon.weaponUpgradeImage.localScale = currentWeapon.weaponUpgradeImageScaleOffset;

        }
		
		// Slot 3 also tells the HUD which explosive is current and refreshes the slot-4 label
		// reference from the HUD.
		if(weaponSlot == 3)
		{
		    GlobalPointers.Instance.playerHUD.SetCurrentExplosiveWeapon(currentWeapon.uniqueID);
		    weapon4AmmoLabel = GlobalPointers.Instance.playerHUD.weapon4AmmoLabel;
        }
        
        //Dissabling weapon button, as we currently dont have the weapon, will be re-enabled when we get ammo.
        if(currentWeapon.dummyWeapon)
        {
            // Dummy weapons still take the slot, but their button stays disabled until ammo
            // arrives.
            DissableWeaponButton(weaponSlot);
        }

        weapons[weaponSlot] = currentWeapon;
		
		// The new weapon's weaponLevel must index an existing entry in its level settings.
		float rateOfFire = weapons[weaponSlot].weaponLevelSettings[weapons[weaponSlot].weaponLevel].rateOfFire;
		float power = weapons[weaponSlot].weaponLevelSettings[weapons[weaponSlot].weaponLevel].power;
		float crit = weapons[weaponSlot].weaponLevelSettings[weapons[weaponSlot].weaponLevel].critChance;
		
		weapons[weaponSlot].SetWeaponParams(rateOfFire, power, crit );

        // Only the revolver types and the shotgun resize the HUD bullet or shell counters.
        switch (currentWeapon.weaponTYPE)
        {
            case Weapon.WEAPON_TYPE.REVOLVER:
            case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
                GlobalPointers.Instance.playerHUD.hudBullets.SetMaxBulletCount(currentWeapon.cartridgeSize);
                break;
            case Weapon.WEAPON_TYPE.SHOTGUN:
                GlobalPointers.Instance.playerHUD.hudBullets.SetMaxShellCount(currentWeapon.cartridgeSize);
                break;
        }

	}
	
	public void LoadWeaponLevels()
	{
		// Restores level and ammo for slots 0 to 3 from save data. Arcade mode fills ammo to
		// maxAmmo instead of reading it.
		for(int i = 0; i < 4; i++)
		{
			weapons[i].weaponLevel = LoadSaveController.Instance.gameData.weaponLevels[i];

            if (GameState.Instance.arcadeMode)
            {
                weapons[i].bulletCount = weapons[i].maxAmmo;
            }
            else
            {
                weapons[i].bulletCount = LoadSaveController.Instance.gameData.weaponAmmo[i];
            }


			// Slots 1 to 3 get their button enabled only with ammo above 0. Slot 0's button is
			// never touched here.
			if(i > 0)
			{
				if(weapons[i].bulletCount > 0 )
				{
					EnableWeaponButton(i);
				}
				else
				{
					DissableWeaponButton(i);
				}
			}
		}
		
		UpdateAllAmmoLabels();
	}
    
    public void EnableWeaponButton(int id)
    {
        // Writes through the global HUD rather than through the local button fields. Slot 3 goes
        // through the HUD's current-explosive button, and unknown ids do nothing.
        switch (id)
        {
            case 0:
                GlobalPointers.Instance.gameUI.playerHUD.weaponButon1.controlIsEnabled = true;
                break;
            case 1:
                GlobalPointers.Instance.gameUI.playerHUD.weaponButon2.controlIsEnabled = true;
                break;
            case 2:
                GlobalPointers.Instance.gameUI.playerHUD.weaponButon3.controlIsEnabled = true;
                break;
            case 3:
                GlobalPointers.Instance.gameUI.playerHUD.EnableCurrentExplosiveWeaponButton();
                break;
        }
    }


    public void DissableWeaponButton(int id)
    {
        // Uses the same mapping as EnableWeaponButton, but disables the buttons.
        switch (id)
        {
            case 0:
                GlobalPointers.Instance.gameUI.playerHUD.weaponButon1.controlIsEnabled = false;
                break;
            case 1:
                GlobalPointers.Instance.gameUI.playerHUD.weaponButon2.controlIsEnabled = false;
                break;
            case 2:
                GlobalPointers.Instance.gameUI.playerHUD.weaponButon3.controlIsEnabled = false;
                break;
            case 3:
                GlobalPointers.Instance.gameUI.playerHUD.DissableCurrentExplosiveWeaponButton();
                break;
        }
    }

	public bool UnlockWeaponOnNextUpgrade(int weaponSlot)
	{
		// True only when more upgrades exist, the slot is not a dummy weapon, and the current
		// level's entry loads a new asset. Example: a dummy weapon returns false even when asset
		// loading is set.
		if(HasMoreUpgrades(weaponSlot))
		{
			if(weapons[weaponSlot].dummyWeapon)
				return false;
			else
				return weapons[weaponSlot].weaponLevelSettings[weapons[weaponSlot].weaponLevel].loadWeaponAsset;
		}
        return false;
	}

	public void ShowWeaponImages(int weaponSlot)
	{
		// Toggles both the menu image and the upgrade image of the slot's weapon.
		weapons[weaponSlot].ToggleWeaponImage(true);
		weapons[weaponSlot].ToggleWeaponUpgradeImage(true);
	}

	public void HideWeaponImages(int weaponSlot)
	{
		weapons[weaponSlot].ToggleWeaponImage(false);
		weapons[weaponSlot].ToggleWeaponUpgradeImage(false);
	}


	public void StopWeaponCoroutines()
	{
		// Stopping a running LockFire here leaves canFire false, and each slot's weapon then stops
		// its own coroutines.
		StopAllCoroutines();
		
		for(int i = 0; i < weapons.Length; i++)
		{
			weapons[i].StopWeaponCoroutines();
		}
	}

}
