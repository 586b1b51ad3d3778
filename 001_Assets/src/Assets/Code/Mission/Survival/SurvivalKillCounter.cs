/*
 * Counts enemy kills in a survival run, raises the level difficulty and the player's weapon power
 * every set number of kills, and shows the kills and the stored best on the survival HUD.
 * ShowSurvivalUI reads the current level and state index and loads the best for that pair.
 * EnemyFromWaveDied then updates the counters and the HUD. Die writes the game-over text and saves
 * the kill count only when the run beat the stored best. StateSetup registers this object with the
 * player's health script, and no method in this class calls StateSetup, MissionStarted,
 * EnemyFromWaveDied or Die.
 */
using UnityEngine;

/// <summary>
///  Monitors the number of kills. Survival UI class and Wave class have interactions.
/// </summary>
public class SurvivalKillCounter : MonoBehaviour
{
	#region Public Variables
	/// <summary>
	/// StateSetup copies this into levelDifficuly. Above 1, it also adds a quarter of itself to the
	/// weapon power multiplier.
	/// </summary>
	public float startingDifficultyMultiplier = 1;
	public float maxDifficultMultiplier = 3;
	public bool limitMaxDifficulty = false;
	/// <summary>
	/// Kills per difficulty step. With 10 and an increment of 0.1, difficulty goes from 1 to 1.1
	/// after ten kills.
	/// </summary>
	public int killFrequecyIncrement = 10;
	
	public float increment = .1f;
	
	public bool showSurvivalUIOnStart = false;
	#endregion
	
	#region Private Variables
	/// <summary>
	/// Total kills for the run, never reset here. It is shown on the HUD, compared with the best
	/// and saved.
	/// </summary>
	private int killCount;
	private Health health;
	
	// number of kills this level.
	private int currentLevelKills;
	//number of kills of the best run of this level.
	private int currentLevelBest;
	
	// The current level
	private LevelState.LEVEL currentLevel;
	// THe current stae Index
	private int currentStateIndex;
	
	// Whether this survival run created a record.
	private bool newRecord;
	#endregion
	#region Unity Functions
	// Use this for initialization
	private void Start () 
	{
		if(showSurvivalUIOnStart)
			ShowSurvivalUI();
	}
	#endregion
	#region Utility Functions
	private void StateSetup()
	{
		health = PlayerPointers.Instance.characterPointers.healthScript;
		
		GlobalPointers.Instance.levelStateController.levelDifficuly = startingDifficultyMultiplier;
		
		if(startingDifficultyMultiplier > 1)
		{
			GlobalPointers.Instance.levelStateController.playerWeaponPowerMultiplier += (startingDifficultyMultiplier/4);
		}
		
		// Caps weapon power at the starting multiplier. Start 2 with power 1.8 gives 2.3, which is
		// clamped to 2. This also lowers power when the start is 1 or less.
		if(GlobalPointers.Instance.levelStateController.playerWeaponPowerMultiplier > startingDifficultyMultiplier)
		{
			GlobalPointers.Instance.levelStateController.playerWeaponPowerMultiplier = startingDifficultyMultiplier;
		}
		
		health.RegisterObjectListener(this.gameObject);
	}
	
	private void MissionStarted()
	{
		ShowSurvivalUI();
	}
	
	private void ShowSurvivalUI()
	{
		GlobalPointers.Instance.playerHUD.survivalUI.ShowSurvivalUI();
		// Set Kill Text to 0
		GlobalPointers.Instance.playerHUD.survivalUI.SetKills(0);
		
		// save the current level
		currentLevel = GlobalPointers.Instance.levelStateController.level;
		
		// Save the current State
		Mission.MISION_TYPE state = GlobalPointers.Instance.levelStateController.currentState;
		
		// Save the current state's index
		currentStateIndex = 0;
		
		// Only Story and MiniGame have an index, so any other state keeps 0.
		switch(state)
		{
		case Mission.MISION_TYPE.Story:
			currentStateIndex = GlobalPointers.Instance.levelStateController.storyStateIndex;	
			break;
		case Mission.MISION_TYPE.MiniGame:
			currentStateIndex = GlobalPointers.Instance.levelStateController.miniGameStateIndex;	
			break;
				
		}
		
		// The best is stored per level and state index, so it must be read after both are set.
		currentLevelBest = LoadSaveController.Instance.GetSurvivalKills(currentLevel,currentStateIndex);
		
		GlobalPointers.Instance.playerHUD.survivalUI.SetBest(currentLevelBest);
	}
	
	private void EnemyFromWaveDied()
	{
		currentLevelKills++;
		killCount++;
		
		if(currentLevelKills >= killFrequecyIncrement)
		{
			// Resetting the step counter makes a step happen every killFrequecyIncrement kills.
			// Weapon power rises by a quarter of each step.
			currentLevelKills = 0;
			
			GlobalPointers.Instance.levelStateController.levelDifficuly += increment;
			
			GlobalPointers.Instance.levelStateController.playerWeaponPowerMultiplier += (increment/4);

			// Difficulty is capped only when the limit is enabled, and weapon power is never
			// capped here.
			if(limitMaxDifficulty && GlobalPointers.Instance.levelStateController.levelDifficuly > maxDifficultMultiplier)
				GlobalPointers.Instance.levelStateController.levelDifficuly = maxDifficultMultiplier;
		}
	
		// update the kill counter
		GlobalPointers.Instance.playerHUD.survivalUI.SetKills(killCount);
		
		// Because of >=, matching the stored best also counts as a record. With a best of 0, the
		// first kill sets it.
		if(killCount >= currentLevelBest)
		{
			newRecord = true;
			currentLevelBest = killCount;
			GlobalPointers.Instance.playerHUD.survivalUI.SetBest(currentLevelBest);
		}
		
	}
	
	private void Die()
	{
		if(newRecord)
		{
			GlobalPointers.Instance.gameUI.gameOverMenu.SetGameOverText("You Killed "+ killCount.ToString() + " Enemies" +"\nNew Record!");
			
			LoadSaveController.Instance.SaveSurvivalKills(currentLevel,currentStateIndex,killCount);
			
		}else
		{
			GlobalPointers.Instance.gameUI.gameOverMenu.SetGameOverText("You Killed "+ killCount.ToString() + " Enemies");
		}
		// Money is saved whether or not a record was set.
		LoadSaveController.Instance.SaveMoney();
	}
	
	#endregion
}
