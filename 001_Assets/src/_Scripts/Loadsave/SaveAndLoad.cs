/*
 * Saves game data to PlayerPrefs and loads it back, through a lazily created singleton. Most
 * profile fields use keys suffixed with the slot number. Per-level arrays, weapons, health, speed,
 * stored health, first pickups, FinishedCampaign and AdventureDifficulty use unsuffixed keys that
 * every slot shares. LoadGameData fills a caller's GameData and uses a default for each missing
 * key. SaveGameData writes the same fields and commits them with PlayerPrefs.Save. The
 * single-field savers write without committing, and the erase methods delete chosen key sets.
 */
using UnityEngine;
using System.Text;


public class SaveAndLoad {

		static SaveAndLoad instance;
	   
		/// <summary>
		/// The first construction becomes the instance. A later one logs an error and leaves the
		/// instance unchanged, though the new object still exists.
		/// </summary>
		public SaveAndLoad()
		{
				if(instance != null)
				{
						Debug.LogError("Cannot have two instances of singleton. Self destruction in 3...");
						return;
				}

				instance = this;

	 }

		/// <summary>
		/// Always 3, the same value as maxProfiles.
		/// </summary>
		public int MaxProfilesCount
		{
				get
				{
						return 3;
				}
		}

		public string DefaltProfileName
		{
				get
				{
						return defaultProfileName;
				}
		}

		

		/// <summary>
		/// The constructor stores itself in instance, so the first access creates it and later
		/// accesses return the same object.
		/// </summary>
		public static SaveAndLoad Instance
		{
				get
				{
						if(instance == null)
						{
								new SaveAndLoad();
						}

						return instance;
				}
		}

		private const int maxProfiles = 3;

		/// <summary>
		/// Default star string for any level with no saved value. Each level wraps it in its own
		/// StringBuilder, so editing one level does not change another.
		/// </summary>
		public const string levelStarsTemplate = "00000000000000000000000000000000";
		
		private string defaultProfileName = "New Game";

		public string GetProfileName(int profileID)
		{
				// A slot that was never saved returns defaultProfileName.
				return PlayerPrefs.GetString("PlayerProfileName" + profileID, defaultProfileName);
		}

		/// <summary>
		/// Creating a profile is a full save of the given data into that slot.
		/// </summary>
		public void CreateProfile(int profileID, GameData gameData)
		{
				SaveGameData(gameData, profileID);		
		}
		
		/// <summary>
		/// Writes into existing arrays by index, so the caller's GameData must already hold at
		/// least 18 level entries and 4 weapon entries.
		/// </summary>
		public void LoadGameData(ref GameData gameData, int dataSlot)
		{
				gameData.profileName = PlayerPrefs.GetString("PlayerProfileName" + dataSlot, defaultProfileName);
				gameData.storyProgress = PlayerPrefs.GetInt("StoryProgressPlayer" + dataSlot, 0);
				gameData.money = PlayerPrefs.GetInt("PlayerMoney" + dataSlot, 0);
				gameData.collectedStarCount = PlayerPrefs.GetInt("CollectedStarCount" + dataSlot, 0);
				gameData.nextDestination = PlayerPrefs.GetInt("NextDestination" + dataSlot, 0);
				gameData.soundFXVolume = PlayerPrefs.GetFloat("SoundFXVolume" + dataSlot, 0.5f);
				gameData.musicVolume = PlayerPrefs.GetFloat("MusicVolume" + dataSlot, 0.4f);
				gameData.autoSave = PlayerPrefs.GetInt("Autosave" + dataSlot, 1);
				// These two keys have no slot suffix, so every profile reads the same value.
				gameData.finishedCampaign = PlayerPrefs.GetInt("FinishedCampaign", 0);
				gameData.adventureDifficulty = PlayerPrefs.GetInt("AdventureDifficulty", 1);
				gameData.selectedSkinIndex = PlayerPrefs.GetInt("SelectedSkinIndex" + dataSlot, 0);
				// The per-level star, completion and bounty keys are indexed by level only, so
				// they are shared across slots.
				for(int i = 0; i < 18; i++){
					gameData.collectedStars[i] = PlayerPrefs.GetInt("Collected_Stars_LV" + i, 0);
				}
				for(int i = 0; i < 18; i++){
						gameData.levelCompleted[i] = PlayerPrefs.GetInt("CompletedLevelMission" + i, 0);
				}
				for(int i = 0; i < 18; i++){
					// The key is the name of the level enum member, so renaming a member of
					// LevelState.LEVEL loses that level's saved stars.
					gameData.levelStars[i] = new StringBuilder(PlayerPrefs.GetString(((LevelState.LEVEL)i).ToString(), levelStarsTemplate));
				}
				for(int i = 0; i < 18; i++){
						gameData.bountiesUnlocked[i] = PlayerPrefs.GetInt("UnlockedBountyID" + i, 0);
				}

				// Each of the 4 weapon slots has its own default weapon. Weapon 0 defaults to
				// level 1 and the others to 0, and the ammo default is 0 for all.
				for(int i = 0; i < 4; i++)
				{				
						switch(i)
						{
						case 0:
								gameData.weaponPaths[i] = PlayerPrefs.GetString("WeaponPath" + i, "Pistol");	
								break;
						case 1:
								gameData.weaponPaths[i] = PlayerPrefs.GetString("WeaponPath" + i, "StartingShotgun");	
								break;
						case 2:
								gameData.weaponPaths[i] = PlayerPrefs.GetString("WeaponPath" + i, "StartingGattlingGun");	
								break;
						case 3:
								gameData.weaponPaths[i] = PlayerPrefs.GetString("WeaponPath" + i, "StartingGrenadeWeapon");	
								break;
						}
					
					   if(i == 0)
		           {
						gameData.weaponLevels[i] = PlayerPrefs.GetInt("WeaponLevel" + i, 1);
					   }
					   else
					   {
						   gameData.weaponLevels[i] = PlayerPrefs.GetInt("WeaponLevel" + i, 0);
					   }
					
						gameData.weaponAmmo[i] = PlayerPrefs.GetInt("WeaponAmmo" + i, 0);	
		   		}

				gameData.firstMoneyBagCollected = PlayerPrefs.GetInt("MoneyCollected", 0);
				
				gameData.firstHealthPackCollected = PlayerPrefs.GetInt("HealthPackCollected", 0);

				gameData.firstKeyPickedUp =	PlayerPrefs.GetInt("FirstKeyPickedUp", 0);
				

				gameData.healthlevel = PlayerPrefs.GetInt("HealthLevel", 0);

				gameData.speedLevel = PlayerPrefs.GetInt("SpeedLevel", 0);

				LoadHealthPack(ref gameData);

				// A slot that was never saved starts at the "Town_02_Main" location in the story
				// state with index 0.
				gameData.lastSafeLocationID = PlayerPrefs.GetString("LastSafeLocationID" + dataSlot, "Town_02_Main");
		        gameData.lastSafeLocationStateType = (Mission.MISION_TYPE)PlayerPrefs.GetInt("LastSafeLocationStateType" + dataSlot, 0);
				gameData.lastSafeLocationStoryIndex = PlayerPrefs.GetInt("LastSafeLocationStoryIndex" + dataSlot, 0);
				gameData.lastSafeLocationMinigameIndex = PlayerPrefs.GetInt("LastSafeLocationMinigameIndex" + dataSlot, 0);

				gameData.enemiesKilledByMolotov = PlayerPrefs.GetInt("EnemiesKilledByMolotov" + dataSlot, 0);
				gameData.molotovKills25Completed = PlayerPrefs.GetInt("MolotovKills25Completed" + dataSlot, 0);
				gameData.money20000Completed = PlayerPrefs.GetInt("Money20000Completed" + dataSlot, 0);
				gameData.molotovConsecutiveKills3Completed = PlayerPrefs.GetInt("MolotovConsecutiveKills3Completed" + dataSlot, 0);
		}

		/// <summary>
		/// Reloads a single level's star string, replacing the GameData entry with a new
		/// StringBuilder.
		/// </summary>
		public void LoadStarStates(ref GameData gameData, LevelState.LEVEL level)
		{
			StringBuilder starString = new StringBuilder(PlayerPrefs.GetString(level.ToString(), levelStarsTemplate));
			gameData.levelStars[(int)level] = starString;
		}

		public void LoadHealthPack(ref GameData gameData)
		{
				gameData.storedHealth = PlayerPrefs.GetInt("StoredHealth", 0);
		}

		public void SaveGameData(GameData gameData, int dataSlot)
		{
				// Save user profile
				PlayerPrefs.SetString("PlayerProfileName" + dataSlot, gameData.profileName);
				
				// Save story progress
				PlayerPrefs.SetInt("StoryProgressPlayer" + dataSlot, gameData.storyProgress);

				// Save money
				PlayerPrefs.SetInt("PlayerMoney" + dataSlot, gameData.money);
		
				// Save the amount of collected stars
				PlayerPrefs.SetInt("CollectedStarCount" + dataSlot, gameData.collectedStarCount);
			
				// Save next destination
				PlayerPrefs.SetInt("NextDestination" + dataSlot, gameData.nextDestination);
				
				// Settings
				PlayerPrefs.SetFloat("SoundFXVolume" + dataSlot, gameData.soundFXVolume);
				PlayerPrefs.SetFloat("MusicVolume" + dataSlot, gameData.musicVolume);

				//misc
				PlayerPrefs.SetInt("Autosave" + dataSlot, gameData.autoSave);
				PlayerPrefs.SetInt("FinishedCampaign", gameData.finishedCampaign);
				PlayerPrefs.SetInt("AdventureDifficulty", gameData.adventureDifficulty);
				
				PlayerPrefs.SetInt("SelectedSkinIndex" + dataSlot, gameData.selectedSkinIndex);

		  	     // save each level state
		         for(int i = 0; i < 18; i++){
					PlayerPrefs.SetInt("Collected_Stars_LV" + i, gameData.collectedStars[i]);
		         }

				for(int i = 0; i < 18; i++){
					PlayerPrefs.SetInt("CompletedLevelMission" + i, gameData.levelCompleted[i]);
		         }

				for(int i = 0; i < 18; i++){
					// Level stars are stored as one string per level, under the same enum-name
					// keys that LoadGameData reads.
					PlayerPrefs.SetString(((LevelState.LEVEL)i).ToString(), gameData.levelStars[i].ToString());
				}
				
				for(int i = 0; i < 18; i++){
					PlayerPrefs.SetInt("UnlockedBountyID" + i, gameData.bountiesUnlocked[i]);
				}
			

				PlayerPrefs.SetInt("MoneyCollected", gameData.firstMoneyBagCollected);
				PlayerPrefs.SetInt("HealthPackCollected", gameData.firstHealthPackCollected);
				PlayerPrefs.SetInt("FirstKeyPickedUp", gameData.firstKeyPickedUp);
				

				PlayerPrefs.SetInt("HealthLevel",gameData.healthlevel);
				PlayerPrefs.SetInt("SpeedLevel",gameData.speedLevel);

				SaveHealthPack(gameData);
			
				// In arcade mode the weapon and last-safe-location keys are not written, so they
				// keep whatever an earlier save stored.
				if(!GameState.Instance.arcadeMode)
				{
				   
					
						for(int i = 0; i < 4; i ++)
						{
								SaveWeaponState(gameData, i);
						}
					
						PlayerPrefs.SetString("LastSafeLocationID" + dataSlot, gameData.lastSafeLocationID);
			            PlayerPrefs.SetInt("LastSafeLocationStateType" + dataSlot, (int)gameData.lastSafeLocationStateType);
						PlayerPrefs.SetInt("LastSafeLocationStoryIndex" + dataSlot, gameData.lastSafeLocationStoryIndex);
						PlayerPrefs.SetInt("LastSafeLocationMinigameIndex" + dataSlot, gameData.lastSafeLocationMinigameIndex);
				}

				PlayerPrefs.SetInt("EnemiesKilledByMolotov" + dataSlot, gameData.enemiesKilledByMolotov);
				PlayerPrefs.SetInt("MolotovKills25Completed" + dataSlot, gameData.molotovKills25Completed);
				PlayerPrefs.SetInt("Money20000Completed" + dataSlot, gameData.money20000Completed);
				PlayerPrefs.SetInt("MolotovConsecutiveKills3Completed" + dataSlot, gameData.molotovConsecutiveKills3Completed);
				

				// Only this method commits to disk. The smaller savers below rely on a later Save
				// or on Unity writing PlayerPrefs at quit.
				PlayerPrefs.Save();
				if(Debug.isDebugBuild)
				{
				   Debug.Log("Finshed Save");
				}
		}

		/// <summary>
		/// Writes one weapon's path, level and ammo under shared keys indexed by weaponId. It is
		/// used by SaveGameData and can also be called alone.
		/// </summary>
		public void SaveWeaponState(GameData gameData, int weaponId)
		{
				PlayerPrefs.SetString("WeaponPath" + weaponId, gameData.weaponPaths[weaponId]);
				PlayerPrefs.SetInt("WeaponLevel" + weaponId, gameData.weaponLevels[weaponId]);
				PlayerPrefs.SetInt("WeaponAmmo" + weaponId, gameData.weaponAmmo[weaponId]);
		}

		public void SaveSpeed(GameData gameData)
		{
				PlayerPrefs.SetInt("SpeedLevel", gameData.speedLevel);
		}

		public void SaveArmor(GameData gameData)
		{
				PlayerPrefs.SetInt("HealthLevel", gameData.healthlevel);
		}

		public void SaveHealthPack(GameData gameData)
		{
				PlayerPrefs.SetInt("StoredHealth", gameData.storedHealth);
		}
		
		public void SaveSurvivalHighscore(LevelState.LEVEL level, int stateIndex, int score)
		{
				// The key joins the level's integer value and the state index. Example: level 2,
				// state 1 gives "SurvivalKills_LevelID2_state1".
				PlayerPrefs.SetInt("SurvivalKills_LevelID" + (int)level + "_state" + stateIndex, score);
		}

		public void SaveMoney(GameData gameData, int dataSlot){
				PlayerPrefs.SetInt("PlayerMoney" + dataSlot, gameData.money);
		}
		public void SaveStars(GameData gameData, int dataSlot)
		{
				PlayerPrefs.SetInt("CollectedStarCount" + dataSlot, gameData.collectedStarCount);
			
			    // save each level state
		         for(int i = 0; i < 18; i++){
				    PlayerPrefs.SetInt("Collected_Stars_LV" + i, gameData.collectedStars[i]);
		         }
		}


		public int GetSurvivalHighscore(LevelState.LEVEL level, int stateIndex)
		{
				// Returns 0 when no score has been saved for that level and state.
				return PlayerPrefs.GetInt("SurvivalKills_LevelID" + (int)level + "_state" + stateIndex, 0);
		}
		
		public void SaveQuickplayTime(LevelState.LEVEL level, int stateIndex, float time)
		{
				PlayerPrefs.SetFloat("QuickplayTime_LevelID" + (int)level + "_state" + stateIndex, time);
		}
		
		public float GetQuickplayTime(LevelState.LEVEL level, int stateIndex)
		{
				return  PlayerPrefs.GetFloat("QuickplayTime_LevelID" + (int)level + "_state" + stateIndex, 0);
		}
		
		/// <summary>
		/// Returns 0 for a skin that was never unlocked; UnlockSkin stores 1.
		/// </summary>
		public int GetSkinUnlockState(PlayerSkin.PlayerSkins skin)
		{
				return PlayerPrefs.GetInt("PlayerSkinUnlock_" + (int)skin , 0);
		}
		
		public void UnlockSkin(PlayerSkin.PlayerSkins skin)
		{
				PlayerPrefs.SetInt("PlayerSkinUnlock_" + (int)skin , 1);
		}

		/// <summary>
		/// Keys not deleted here keep their values and reload as before. These include the profile
		/// name, selected skin, AdventureDifficulty, weapon paths, bounties, first health pack and
		/// key, stored health, and the molotov and money stats.
		/// </summary>
		public void EraseGameData(int dataSlot)
		{
				// Erase story progress
				PlayerPrefs.DeleteKey("StoryProgressPlayer" + dataSlot);

				// Erase money
				PlayerPrefs.DeleteKey("PlayerMoney" + dataSlot);
		
				// Erase the amount of collected stars
			    PlayerPrefs.DeleteKey("CollectedStarCount" + dataSlot);

				// Erase next destination
				PlayerPrefs.DeleteKey("NextDestination" + dataSlot);

				// Erase last safe locationid
				PlayerPrefs.DeleteKey("LastSafeLocationID" + dataSlot);
		        PlayerPrefs.DeleteKey("LastSafeLocationStateType" + dataSlot);
				PlayerPrefs.DeleteKey("LastSafeLocationStoryIndex" + dataSlot);
				PlayerPrefs.DeleteKey("LastSafeLocationMinigameIndex" + dataSlot);

				// Erase Settings
				PlayerPrefs.DeleteKey("SoundFXVolume" + dataSlot);
				PlayerPrefs.DeleteKey("MusicVolume" + dataSlot);

				//misc
			    PlayerPrefs.DeleteKey("Autosave" + dataSlot);
				// Unsuffixed keys, so erasing one slot clears them for every slot.
				PlayerPrefs.DeleteKey("FinishedCampaign");

				PlayerPrefs.DeleteKey("MoneyCollected");

				// Erase each level state
				for(int i = 0; i < 18; i++){
					PlayerPrefs.DeleteKey("Collected_Stars_LV" + i);
				}
		
				for(int i = 0; i < 18; i++){
					PlayerPrefs.DeleteKey("CompletedLevelMission" + i);
				}

                for(int i = 0; i < 18; i++){
					PlayerPrefs.DeleteKey(((LevelState.LEVEL)i).ToString());
				}


		
				// Only weapon levels and ammo are cleared. Weapon paths stay, so loading keeps the
				// saved weapons but resets their levels to the defaults.
				for(int i = 0; i < 4; i ++)
				{
						PlayerPrefs.DeleteKey("WeaponLevel" + i);
						PlayerPrefs.DeleteKey("WeaponAmmo" + i);
				}
		
				PlayerPrefs.DeleteKey("HealthLevel");
				PlayerPrefs.DeleteKey("SpeedLevel");

		
		}

		/// <summary>
		/// Resets only story progress, so the slot reloads at progress 0 with everything else
		/// unchanged.
		/// </summary>
		public void ErasePlayerProgress(int dataSlot){
			PlayerPrefs.DeleteKey("StoryProgressPlayer" + dataSlot);
		}

		public void EraseAllGameData(){
			// Removes every PlayerPrefs key of the application, including skin unlocks, highscores
			// and quickplay times.
			PlayerPrefs.DeleteAll();
		}
}
