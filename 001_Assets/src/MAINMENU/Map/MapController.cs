/*
 * Runs the travel map. Locations are matched to scenes by launch name or by any alternative scene
 * name, and a selection arms a pulsing travel button. Travel writes the mission, story and
 * minigame indices into LevelState, then loads the scene. LaunchLevel goes through a message
 * dialog in arcade mode or for a completed repeatable level. SetNextDestination only records a
 * destination in save data and loads nothing.
 */
using UnityEngine;

/// <summary>
/// Holds the travel settings for one location. These decide whether to load alternativeSceneName,
/// which mission state to start in, and whether a completed level asks before repeating.
/// </summary>
[System.Serializable]
public class MapLocationSettings {
	public bool alternativeScene;
	public string alternativeSceneName;

	public Mission.MISION_TYPE levelState;
	public int storyStateIndex;
	public int miniGameStateIndex;
	public int bountyStateIndex;
	public bool repeatLevelConfirmation;
}

/// <summary>
/// Pairs a progression level with its settings. InitMap and the scene lookups scan these
/// alternative scene names.
/// </summary>
[System.Serializable]
public class MapLocationProgLevels {
	public int progLV;
	public MapLocationSettings settings;
}

public class MapController : MonoBehaviour {
	
	public MapInteractiveLocation[] mapLocations;
	public UIButton launchLevelButton;
	public SpriteText currentStars;
	public SimpleSprite mapImageiOS;
	public SimpleSprite mapImageOtherplatforms;
	public PackedSprite darkOverlay;
	/// <summary>
	/// Set by SelectLocation. While it is null, InitMap hides the travel button and
	/// TravelToLocation does nothing.
	/// </summary>
	private MapInteractiveLocation selectedLocation;
	private MapInteractiveLocation currentLocation;
	
	private AnimateScale travelBtnScaleAnim;

	void Start () {
		launchLevelButton.AddValueChangedDelegate (LaunchLevel);		
		mapImageiOS.Hide (false);
		mapImageOtherplatforms.Hide (true);
	}

	/// <summary>
	/// Player-driven selection: arms the travel button and swaps the location's own flashing for a
	/// pulsing button.
	/// </summary>
	public void SelectLocation (MapInteractiveLocation location) {
		selectedLocation = location;
		launchLevelButton.controlIsEnabled = true;
		launchLevelButton.Hide (false);
		StartTravelButtonFlashing();
		selectedLocation.StopFlashLocation();
	}

	/// <summary>
	/// Selection by array index. Unlike the overload above, it also enables the location and sets
	/// its radio button. An index outside mapLocations throws.
	/// </summary>
	public void SelectLocation (int locationIndex) {	
		selectedLocation = mapLocations[locationIndex];
		selectedLocation.EnableMapLocation ();
		selectedLocation.radioButton.Value = true;
		launchLevelButton.controlIsEnabled = true;
		launchLevelButton.Hide (false);
		StartTravelButtonFlashing();
		selectedLocation.StopFlashLocation();
	}

	public void LaunchLevel (IUIObject boton) {

		// In arcade mode there is no direct travel. The dialog is given this object, and
		// DialogOkButtonPress leaves arcade mode before travelling.
		if (GameState.Instance.arcadeMode) {	
			GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Traveling is only available in adventure mode. Do you wish to switch to adventure mode and traver to the selected location?", gameObject);
		} else if (selectedLocation) {
			// Asks first only when the settings request it and save data marks the level completed
			// with the value 1.
			if (selectedLocation.GetSettings().repeatLevelConfirmation && LoadSaveController.Instance.gameData.levelCompleted[(int)selectedLocation.level]==1) {
				GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Repeat the events at this location?", gameObject);
			} else {
				TravelToLocation();
			}
		}
	}

	/// <summary>
	/// For each location, the one whose launch or alternative scene is the loaded scene becomes
	/// current, with its alert cleared. Every other location only refreshes its progression level
	/// and, if active, its alert.
	/// </summary>
	public void InitMap () {
		foreach (MapInteractiveLocation mapLocation in mapLocations) {
			bool flag = false;
			if (mapLocation.levelToLaunchName == Application.loadedLevelName) {
				currentLocation = mapLocation;
				mapLocation.CheckProgLv ();
				mapLocation.SetCurrentLocationState();
				mapLocation.alertIcon.Hide(true);
				mapLocation.alertState = false;
				flag = true;
			} else {
				for (int i=0; i<mapLocation.progLvs.Length; i++) {
					if(mapLocation.progLvs[i].settings.alternativeSceneName == Application.loadedLevelName) {
						currentLocation = mapLocation;
						mapLocation.CheckProgLv ();
						mapLocation.SetCurrentLocationState();
						mapLocation.alertIcon.Hide(true);
						mapLocation.alertState = false;
						flag = true;
					}
				}
			}
			// If scene names overlap, several locations can count as current, and currentLocation
			// keeps the last one.
			if (!flag) {
				mapLocation.CheckProgLv ();
				if (mapLocation.gameObject.active) {
					mapLocation.UpdateAlertState();
				}
			}
		}
		if (!selectedLocation) {
			launchLevelButton.controlIsEnabled = false;
			launchLevelButton.Hide (true);
		}
	}



	public void SetAlertIcon (int index, bool state) {
		// Ignores -1 from GetLocationIndexBySceneName. An index past the end throws.
		if (index < 0) return;
		mapLocations[index].alertState = state;
		mapLocations[index].alertIcon.Hide (!state);
	}

	/// <summary>
	/// Turns the alert on at index and off at every other location. An out-of-range index such as
	/// -1 clears all of them.
	/// </summary>
	public void SetAlertIconExclusive (int index, bool state) {
		for (int i=0; i<mapLocations.Length; i++) {
			if (i == index) {
				SetAlertIcon (i, true);
			} else {
				SetAlertIcon (i, false);
			}
		}
	}

	public void FlashLocation (int index, bool state) {
		if (state) {
			mapLocations[index].StartFlashLocation ();
		} else {
			mapLocations[index].StopFlashLocation ();
		}
	}

	/// <summary>
	/// Clears the alert only on the first location whose scene matches the loaded one, then
	/// returns.
	/// </summary>
	public void CancelCurrentLevelAlert () {
		foreach (MapInteractiveLocation mapLocation in mapLocations) {
			if (mapLocation.levelToLaunchName == Application.loadedLevelName) {

				currentLocation = mapLocation;
				mapLocation.alertIcon.Hide(true);
				mapLocation.alertState = false;
				return;
			} else {
				for (int i=0; i<mapLocation.progLvs.Length; i++) {
					if(mapLocation.progLvs[i].settings.alternativeSceneName == Application.loadedLevelName) {
						currentLocation = mapLocation;
						mapLocation.alertIcon.Hide(true);
						mapLocation.alertState = false;
						return;
					}
				}
			}
		}
	}

	public void SetCurrentStarCount (int count, int max) {
		currentStars.Text = count.ToString()+"/"+max.ToString();
	}

	/// <summary>
	/// Loads the selected location using its own settings. An alternative scene is used when those
	/// settings ask for one.
	/// </summary>
	public void TravelToLocation () {
		if (!selectedLocation) {
			return;
		}
		string levelName; 
		if (selectedLocation.GetSettings().alternativeScene)
			levelName = selectedLocation.GetSettings().alternativeSceneName;
		else
			levelName = selectedLocation.levelToLaunchName;
		
		LevelState.Instance.nextLevelMission = selectedLocation.GetSettings().levelState;
		LevelState.Instance.nextLevelStoryIndex = selectedLocation.GetSettings().storyStateIndex;
		LevelState.Instance.nextLevelMiniGameIndex = selectedLocation.GetSettings().miniGameStateIndex;

		selectedLocation.alertIcon.Hide(true);

		for (int i=0; i<mapLocations.Length; i++) {
			if (mapLocations[i]==selectedLocation) {
				LevelState.Instance.currentMapLevel = i;
				break;
			}
		}
		GlobalPointers.Instance.menuController.HideMenu ();
		LevelLoader.Instance.LoadLevel(levelName);
	}



	/// <summary>
	/// Selects by index, then loads using the given state instead of the location's settings. It
	/// also resets the game-over count.
	/// </summary>
	public void TravelToLocation (int locationIndex, Mission.MISION_TYPE stateType, int storyIndex, int minigameIndex) {
		
		SelectLocation (locationIndex);
		
		string levelName; 
		if (selectedLocation.GetSettings().alternativeScene)
			levelName = selectedLocation.GetSettings().alternativeSceneName;
		else
			levelName = selectedLocation.levelToLaunchName;
		
		LevelState.Instance.nextLevelMission = stateType;
		LevelState.Instance.nextLevelStoryIndex = storyIndex;
		LevelState.Instance.nextLevelMiniGameIndex = minigameIndex;
		
		selectedLocation.alertIcon.Hide(true);
		
		for (int i=0; i<mapLocations.Length; i++) {
			if (mapLocations[i]==selectedLocation) {
				LevelState.Instance.currentMapLevel = i;
				break;
			}
		}
		GlobalPointers.Instance.menuController.HideMenu ();
		GlobalPointers.Instance.gameUI.gameOverMenu.ResetGameOverCount ();
		LevelLoader.Instance.LoadLevel(levelName);
	}

	/// <summary>
	/// Turns off arcade mode, then travels. With nothing selected, only the mode change takes
	/// effect.
	/// </summary>
	void DialogOkButtonPress () {
		GameState.Instance.arcadeMode = false;
		TravelToLocation ();
	}

	/// <summary>
	/// Calls CheckProgLv before reading GetSettings. It stores the resolved scene as
	/// lastSafeLocationID, then forwards the location's own state.
	/// </summary>
	public void SetNextDestination (int locationIndex) {


		mapLocations[locationIndex].CheckProgLv();
		string levelName; 
		if (mapLocations[locationIndex].GetSettings().alternativeScene)
			levelName = mapLocations[locationIndex].GetSettings().alternativeSceneName;
		else
			levelName = mapLocations[locationIndex].levelToLaunchName;
		
		LoadSaveController.Instance.gameData.lastSafeLocationID = levelName;
		
		SetNextDestination (	locationIndex,
		                    mapLocations[locationIndex].GetSettings().levelState,
		                    mapLocations[locationIndex].GetSettings().storyStateIndex,
		                    mapLocations[locationIndex].GetSettings().miniGameStateIndex	);
	}

	/// <summary>
	/// Copies the state into LevelState and into the save's last-safe fields, plus the destination
	/// index. It does not touch lastSafeLocationID.
	/// </summary>
	public void SetNextDestination (int locationIndex, Mission.MISION_TYPE stateType, int storyIndex, int minigameIndex) {

		LevelState.Instance.nextLevelMission = stateType;
		LevelState.Instance.nextLevelStoryIndex = storyIndex;
		LevelState.Instance.nextLevelMiniGameIndex = minigameIndex;
		
		LoadSaveController.Instance.gameData.nextDestination = locationIndex;
		
		LoadSaveController.Instance.gameData.lastSafeLocationStateType = LevelState.Instance.nextLevelMission;
		LoadSaveController.Instance.gameData.lastSafeLocationStoryIndex = LevelState.Instance.nextLevelStoryIndex;
		LoadSaveController.Instance.gameData.lastSafeLocationMinigameIndex = LevelState.Instance.nextLevelMiniGameIndex;
	}

	/// <summary>
	/// Returns the first location index whose launch or alternative scene equals sceneName, else
	/// -1.
	/// </summary>
	public int GetLocationIndexBySceneName (string sceneName) {
		int it = 0;
		foreach (MapInteractiveLocation mapLocation in mapLocations) {
			if (mapLocation.levelToLaunchName == sceneName) {
				return it;
			} else {
				for (int i=0; i<mapLocation.progLvs.Length; i++) {
					if(mapLocation.progLvs[i].settings.alternativeSceneName == sceneName) {
						return it;
					}
				}
			}
			it ++;
		}
		return -1;
	}

	public void RefreshMapLocations () {
		foreach (MapInteractiveLocation mapLocation in mapLocations) {
			mapLocation.CheckProgLv();
		}
	}

	public void ClearAlertStates () {
		for (int i=0; i<mapLocations.Length; i++) {
			SetAlertIcon(i, false);
		}
	}

	public void StartTravelButtonFlashing () {
		// Returns early while a pulse is still running, so repeated selections do not stack
		// animations.
		if (travelBtnScaleAnim!=null && travelBtnScaleAnim.running) return;
		travelBtnScaleAnim = new AnimateScale();
		travelBtnScaleAnim.Start (launchLevelButton.gameObject, EZAnimation.ANIM_MODE.Loop, new Vector3(1,1,1), new Vector3(1.2f, 1.2f, 1.2f), EZAnimation.spring, -0.2f, 0, null, null );
	}

	public void StopTravelButtonFlashing () {
		if (travelBtnScaleAnim!=null) travelBtnScaleAnim.Stop();
		travelBtnScaleAnim = null;
		launchLevelButton.transform.localScale = Vector3.one;
	}

}
