/*
 * Holds one save profile's story progress, money, per-level and per-weapon arrays, options and
 * effect toggles as a serializable object. SetToDefaults rebuilds every array and resets the
 * counters to a new-profile state. It reads the default profile name from SaveAndLoad and marks
 * skin 0 unlocked in PlayerPrefs. On a new instance the arrays stay null until SetToDefaults or
 * something else fills them. GetMoney changes the balance and triggers a one-time skin unlock.
 */
using UnityEngine;
using System.Text;

/// <summary>
/// This script contains all variables that portray character progression
/// </summary>
[System.Serializable]
public class GameData 
{
	public const float defaultSoundFXVol = 0.5f;
	public const float defaultMusicVol = .4f;
	
	public string                                profileName;
	public int                                   storyProgress;
	public int									money;
	public int									collectedStarCount;
	
	public string                                lastSafeLocationID;
	public Mission.MISION_TYPE                   lastSafeLocationStateType;
	public int                                   lastSafeLocationStoryIndex;
	public int                                   lastSafeLocationMinigameIndex; //Unused
	
	public int                                   nextDestination = -1;
	
	public int[]                                 levelCompleted;
	public int[]                                 collectedStars;
	/// <summary>
	/// After SetToDefaults each entry is a string of exactly 32 '0' characters, one entry per level
	/// slot.
	/// </summary>
	public StringBuilder[]						 levelStars; //Bounty progress
	
	public int									 firstMoneyBagCollected;
	public int									 firstHealthPackCollected;
	
	public int[]								bountiesUnlocked;
	
	public int									finishedCampaign;
	public int								 	adventureDifficulty = 1; //By default it's normal on a new profile
	
	//WEAPONS
	//Ammo
	public int[]								weaponAmmo;
	//Weapon levels
	public int[] 								weaponLevels;
	//Next upgrade version paths, next gen paths
	public string[]								weaponPaths;


	public int									healthlevel;
	public int									speedLevel;
	public int									storedHealth;
	
	//PlayerSkin
	public int									selectedSkinIndex;
	
	//Options	
	public float								soundFXVolume;
	public float								musicVolume;
	public int									autoSave;
	
	public int									firstKeyPickedUp;
	
	//SpecialFX
	public bool									characterShadows = true;
	public bool									footprints = true;
	public bool									fireWeaponAnimationEffects = true;
	public bool									fireWeaponGroundFX = true;
	public bool									fireWeaponLight = true;
	public bool									fog = true;
	public bool									damageText = true;
	public bool									damageTextFX = true;
	public bool									damageTextOnPlayer;
	public bool									shakePlayerLifebar = true;
	
	//-----
	public int enemiesKilledByMolotov;
	public int molotovKills25Completed;
	public int money20000Completed;	
	public int molotovConsecutiveKills3Completed;	
	
		
	public void SetToDefaults()
	{	
		profileName = SaveAndLoad.Instance.DefaltProfileName;
		storyProgress = 0;
		money = 0;
		nextDestination = -1;
		lastSafeLocationID = firstLevelName;
		lastSafeLocationStateType = Mission.MISION_TYPE.Story;
		lastSafeLocationStoryIndex = 0;
		lastSafeLocationMinigameIndex = 0;
		selectedSkinIndex = 0;
		soundFXVolume = defaultSoundFXVol;
		musicVolume = defaultMusicVol;
		autoSave = 1;
		finishedCampaign = 0;
		adventureDifficulty = 1;
		
		
		// All four per-level arrays use 18 slots, and the levelStars loop below also counts to 18,
		// so these sizes must change together.
		collectedStars = new int[18];
		levelStars = new StringBuilder[18];
		levelCompleted = new int[18];
		bountiesUnlocked = new int[18];
		
		//Collect collectables
		collectedStarCount = 0;
		firstMoneyBagCollected = 0;
		firstHealthPackCollected = 0;
		
		//Default Weapons
		
		weaponPaths = new string[4];
		weaponLevels = new int[4];
		weaponAmmo = new int[4];
		
		// Each of the four weapon slots gets its starting path from the switch, and its level and
		// ammo are set to zero.
		for( int i = 0 ; i < 4 ; i ++ )
		{
			switch ( i )
			{
				case 0:
					weaponPaths[i] = "Pistol";
					break;
				case 1:
					weaponPaths[i] = "StartingShotgun";
					break;
				case 2:
					weaponPaths[i] = "StartingGattlingGun";
					break;
				case 3:
					weaponPaths[i] = "StartingGrenadeWeapon";
					break;
				
			}
			weaponLevels[i] = 0;
			weaponAmmo[i] = 0;
		}
		
		//Health
		healthlevel = 0;
		
		//Speed
		speedLevel = 0;
		
		//Init string builders
		for( int i = 0  ; i < 18 ; i ++ )
		{
			// The capacity is 32, and each Insert at position u lands at the current end, so the
			// builder ends as 32 '0' characters.
			levelStars[i] = new StringBuilder( 32 );
			
			for( int u = 0 ; u < 32 ; u ++ )
			{
				levelStars[i].Insert( u, '0' );
			}
		}
		
		//Unlock 1st skin
		PlayerPrefs.SetInt( "PlayerSkinUnlock_" + 0, 1 ) ;
		
		SetSpecialFXDefaults();
	}
	
	/// <summary>
	/// Starting location given to lastSafeLocationID by SetToDefaults.
	/// </summary>
	private const string firstLevelName = "Town_02_Main";
	
	/// <summary>
	/// Adds the amount (a negative amount subtracts) and returns the new total. It only changes
	/// memory, with no save call here. The first time the total reaches 20000, for example 19500 +
	/// 600 = 20100, it unlocks Sharp_Dressed_Man through LoadSaveController and flags skins[3] in
	/// PlayerPointers. Setting money20000Completed to 1 stops the unlock from repeating.
	/// </summary>
	public int GetMoney( int moneyToAdd ){
		money += moneyToAdd;
		if( money >= 20000 && money20000Completed == 0 ){
			
			LoadSaveController.Instance.UnlockSkin( PlayerSkin.PlayerSkins.Sharp_Dressed_Man );
			PlayerPointers.Instance.skins[3].unlocked = true;		
			money20000Completed = 1;
		}
		return money;
	}
	
	private void SetSpecialFXDefaults()
	{
		
	}	
}
