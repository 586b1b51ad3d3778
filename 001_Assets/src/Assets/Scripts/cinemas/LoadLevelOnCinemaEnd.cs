/*
 * When the CinemaFinished message arrives, stores the next mission and the story and minigame
 * indices in LevelState, loads the configured level, and hides the menu toggle and HUD.
 */
using UnityEngine;

public class LoadLevelOnCinemaEnd : MonoBehaviour {
	
	public string levelToLoad;
	public Mission.MISION_TYPE stateType;
	public int storyIndex;
	public int minigameIndex;
	public bool loadOnArcadeMode;
	public bool liteVersionEnd;
	public string liteVersionEndSplash;
	
	void CinemaFinished () {
		// With loadOnArcadeMode set, nothing happens while the game is in arcade mode.
		if(loadOnArcadeMode && GameState.Instance.arcadeMode)
			return;
		
		GlobalPointers.Instance.gameUI.gameOverMenu.ResetGameOverCount();
		LevelState.Instance.nextLevelMission = stateType;
		LevelState.Instance.nextLevelStoryIndex = storyIndex;
		LevelState.Instance.nextLevelMiniGameIndex = minigameIndex;
		if(liteVersionEnd && GameState.Instance.IsLiteVersion)
			LevelLoader.Instance.LoadLevel(liteVersionEndSplash);
		else
			LevelLoader.Instance.LoadLevel(levelToLoad);
		GlobalPointers.Instance.menuController.HideMenuToggle();
		GlobalPointers.Instance.playerHUD.HideHUD();
	}
}
