/*
 * Scene-persistent singleton that passes save and load requests for the current GameData to
 * SaveAndLoad, adding its dataSlot where a slot applies. Awake takes the GameData held by
 * PlayerProfile, so both start out sharing one object. Load reads the slot and then sends
 * CheckProgress to every GameObject so progress-dependent objects update. The clear and format
 * commands reset gameData to defaults and erase stored data. In the editor they run only when the
 * matching inspector switch is ticked.
 */
using UnityEngine;

/// <summary>
/// Singleton to manage data load and save.
/// </summary>
public class LoadSaveController : MonoBehaviour
{	
    private static LoadSaveController instance;
	public int dataSlot;
	
	//External  
	public GameData gameData;
	
	//Sets a variable to a hardcoded default state, used only in editor for debug purposes.
	public bool clearDataSwitch;
	//Formats all available data, use for full reset.
	public bool formatDataSwitch;
	
	/// <summary>
	/// Looks for an existing component in the scene first and creates a new GameObject with one
	/// only if none is found. The result is cached in the static field.
	/// </summary>
	public static LoadSaveController Instance
	{
		get
		{
			if( instance == null )
			{
				instance = (LoadSaveController) FindObjectOfType( typeof(LoadSaveController) );
				
				if( !instance )
					instance = new GameObject( "LoadSaveController" ).AddComponent<LoadSaveController>();
			}
				
			return instance;
		}
	}
	
	//Simply destroy the singleton on quit
    public void OnApplicationQuit()
    {
		Destroy( gameObject );
		Destroy( instance );
    }
	
	public void Awake ()
	{	
		// PlayerProfile.Instance builds a defaulted GameData on first access, so gameData is never
		// left null here.
		gameData = PlayerProfile.Instance.gameData;
		
		//Persist
		DontDestroyOnLoad( gameObject );
		
		// Both switches are cleared on every Awake, so an editor clear or format needs the switch
		// ticked again after each start.
		clearDataSwitch = false;
		formatDataSwitch = false;
	}
	
	[ContextMenu( "Save Data" )]
	public void Save()
	{
		Debug.Log( "Saving.." );
		SaveAndLoad.Instance.SaveGameData( gameData, dataSlot );
	}
	
	public void SaveWeapon( int weaponID )
	{
		SaveAndLoad.Instance.SaveWeaponState( gameData, weaponID );
	}
	
	public void SaveSpeed()
	{
		SaveAndLoad.Instance.SaveSpeed( gameData );
	}
	
	public void SaveArmor()
	{
		SaveAndLoad.Instance.SaveArmor( gameData );
	}
	
	public void SaveHealthPack()
	{
		SaveAndLoad.Instance.SaveHealthPack( gameData );
	}
	
	public void LoadHealthPack()
	{
		SaveAndLoad.Instance.LoadHealthPack( ref gameData );
	}
	
	public void SaveQuickplayTime( LevelState.LEVEL level, int stateIndex, float time )
	{
		SaveAndLoad.Instance.SaveQuickplayTime( level, stateIndex, time );
	}
	
	public void SaveMoney()
	{
		SaveAndLoad.Instance.SaveMoney( gameData, dataSlot );
	}
	
	public void SaveStars()
	{
		SaveAndLoad.Instance.SaveStars( gameData, dataSlot );
	}
	
	public float GetQuickplayTime( LevelState.LEVEL level, int stateIndex )
	{
		return SaveAndLoad.Instance.GetQuickplayTime( level, stateIndex );
	}	
	
	public void SaveSurvivalKills( LevelState.LEVEL level, int stateIndex, int score )
	{
		SaveAndLoad.Instance.SaveSurvivalHighscore( level, stateIndex, score );
	}
	
	public int GetSurvivalKills( LevelState.LEVEL level, int stateIndex )
	{
		return SaveAndLoad.Instance.GetSurvivalHighscore( level, stateIndex );
	}	

	public void UnlockSkin( PlayerSkin.PlayerSkins skin )
	{
		SaveAndLoad.Instance.UnlockSkin( skin );
	}	
	
	public int IsSkinUnlocked( PlayerSkin.PlayerSkins skin )
	{
		return SaveAndLoad.Instance.GetSkinUnlockState( skin );
	}
	
	public void LoadSimple()
	{
		Debug.Log( "Loading.." );
		
		// gameData is passed by ref, so SaveAndLoad may replace the object and not only fill it.
		SaveAndLoad.Instance.LoadGameData( ref gameData, dataSlot );
	}
	
	[ContextMenu( "Load Data" )]
	public void Load()
	{
		LoadSimple();
		
		// LoadSimple runs first so every CheckProgress receiver sees the loaded data.
		RefreshGameProg();
	}
	
	[ContextMenu( "Clear Data" )]
	public void ClearCurrentData()
	{
		//Debugging purposes 
		if( Application.isEditor && !clearDataSwitch )
			return;
		
		// In the editor this line is reached only after clearDataSwitch is ticked; in a build the
		// guard never blocks. Defaults are set in memory before the slot is erased, and both
		// switches are then cleared.
		gameData.SetToDefaults();
		SaveAndLoad.Instance.EraseGameData( dataSlot );
		
		clearDataSwitch = false;
		formatDataSwitch = false;

	}
	
	[ContextMenu( "Clear options and records" )]
	public void ClearOptionsAndRecords()
	{
		// Only these three keys are removed; other PlayerPrefs entries, such as skin unlocks,
		// remain.
		PlayerPrefs.DeleteKey( "QuickplayUnlocked" );
		PlayerPrefs.DeleteKey( "BountiesUnlocked" );
		PlayerPrefs.DeleteKey( "SurvivalUnlocked" );
	}
	
	[ContextMenu( "Format" )]
	public void ClearAllData()
	{
		//Debugging purposes 
		if( Application.isEditor && !formatDataSwitch )
			return;
		
		
		// Erases every stored slot before resetting memory, and runs in the editor only when
		// formatDataSwitch is ticked.
		SaveAndLoad.Instance.EraseAllGameData();
		gameData.SetToDefaults();
		
		clearDataSwitch = false;
		formatDataSwitch = false;
	}	
	
	[ContextMenu("Refresh Game Prog")]
	public void RefreshGameProg()
	{		
		//Find all gameObjects in the scene, even inactive.
		GameObject []allObjects = ( GameObject[] )FindObjectsOfType( typeof ( GameObject ) );
		
		//Iterate objects and check progression to show hide specific GUI, villains...
		for( int i = 0 ; i < allObjects.Length ; i ++ )
		{
			// DontRequireReceiver lets objects without a CheckProgress method be skipped without
			// an error.
			allObjects[i].SendMessage( "CheckProgress", SendMessageOptions.DontRequireReceiver );
		}
	}
	
	[ContextMenu("Print prog lv")]
	public void PrintProgLv()
	{
		
	}
	
	[ContextMenu("Refresh Game Data")]
	public void RefreshGameData()
	{
		gameData = instance.gameData;
	}
	
	public void ForceInstance()
	{
	}

	public void LoadStarStates( LevelState.LEVEL level )
	{
		SaveAndLoad.Instance.LoadStarStates( ref gameData, level );
	}
	
	public void ResetLevelCompletionStates()
	{
		// Zeroes the completion flags in memory only; nothing is saved here.
		for( int i =0; i < gameData.levelCompleted.Length; i++ )
		{
			gameData.levelCompleted[i] = 0;
		}
	}

}
