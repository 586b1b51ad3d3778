/*
 * Carries the inspector settings for one level state. SetLoadState acts only when safeState is
 * set: it records the loaded scene and the given mission type, story index and minigame index as
 * the last safe location.
 */
using UnityEngine;

public class StateParams : MonoBehaviour {
	public AudioSource stateMusic;
	public bool stopDefaultMusic;
	public bool safeState;
	public bool destroyWhenNotNeeded;
	public int[] progLevelExceptions;
	public bool invertLevelExceptions;

	public bool showMissionOnStart = true;
	public bool playMusicOnStateStart = true;
	public bool playDefaultMusic = true;
	public bool clearMapAlertState = true;
	public bool showHUDOnstateStart = true;
	
	public void SetLoadState (Mission.MISION_TYPE type, int storyIndex, int miniGame) {

		if (safeState) {
			LoadSaveController.Instance.gameData.lastSafeLocationID = Application.loadedLevelName;
			LoadSaveController.Instance.gameData.lastSafeLocationStateType = type;
			LoadSaveController.Instance.gameData.lastSafeLocationStoryIndex = storyIndex;
			LoadSaveController.Instance.gameData.lastSafeLocationMinigameIndex = miniGame;

			// Autosave is an int flag, and only exactly 1 saves at once.
			if (LoadSaveController.Instance.gameData.autoSave == 1) {
				LoadSaveController.Instance.Save ();
			}
		}

	}
}
