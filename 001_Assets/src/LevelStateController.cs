/*
 * Picks which gameplay state of a level scene is live, and runs the mission flow inside it. Awake
 * copies the pending mission type and indexes from LevelState into the current ones, then calls
 * SetCurrentState, which routes to SetState. SetState activates one state object, either a fixed
 * normal, survival, defend, kill or clear object, or one entry of the story, minigame or bounty
 * arrays. It deactivates or destroys the others and records the chosen object's Mission and
 * StateParams in private fields. InitializeState, ShowMission, StartMission, PlayMusic and
 * ShowMissionCompleteMenu all read those fields, so they act on whatever SetState chose last.
 * Rewards, best times and star pickups are written into LoadSaveController's game data or
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class LevelStateController : MonoBehaviour {

	/// <summary>
	/// Level identity used as the index into the saved per-level arrays (levelCompleted,
	/// levelStars, collectedStars) and as the key for quickplay best times.
	/// </summary>
	public LevelState.LEVEL level;
	
	public float levelDifficuly = 1;
	public float levelDifficultyHard = 1;
	public float playerWeaponPowerMultiplier = 1;
	
	public GameObject normalState;
	public GameObject survivalState;
	public GameObject defendObjectiveState;
	public GameObject killObjectiveState;
	public GameObject clearLevelState;
	public GameObject[] storyStates;
	public GameObject[] minigameStates;
	public GameObject[] bountyStates;
	
	/// <summary>
	/// Mission type SetState last applied. In the editor on the first level, this inspector value
	/// is what SetState() starts with.
	/// </summary>
	public Mission.MISION_TYPE currentState;
	
	/// <summary>
	/// Picks which storyStates entry is activated for a Story state; the other entries are
	/// deactivated or destroyed.
	/// </summary>
	public int storyStateIndex;
	/// <summary>
	/// Picks the minigameStates entry for a MiniGame state, with the same rules as storyStateIndex.
	/// </summary>
	public int miniGameStateIndex;
	/// <summary>
	/// Picks the bountyStates entry for a Bounty state; it is also part of the PlayerPrefs keys for
	/// bounty best time and reward flag.
	/// </summary>
	public int bountyIndex;
	
	public AudioSource defaultLevelMusic;
	
	public bool showMissionOnStart = false;
	public bool showHudOnStart = true;
	
	/// <summary>
	/// When set, Start initialises the map after waiting one frame.
	/// </summary>
	public bool setCurrentMapLocation = false;
	
	/// <summary>
	/// StartMission saves the game only when this is set, the saved autoSave option is 1 and the
	/// game is not in arcade mode.
	/// </summary>
	public bool performAutoSaveOnMissionStart = true;
		
	/// <summary>
	/// Behaviours registered through RegisterMonoBehaviourForRefresh; each gets a Refresh message
	/// at the end of every SetState call.
	/// </summary>
	private System.Collections.ArrayList refreshMonoBehaviourList;
		
	/// <summary>
	/// Mission of the active state object; SetState clears it before choosing, and CompleteMission
	/// clears it afterwards.
	/// </summary>
	Mission currentMission;
	StateParams currentStateParams;
	GameObject currentStateObject;
	
	/// <summary>
	/// Set by StateStartCinema and reset in Awake; when true, the one-second camera timeout leaves
	/// the cameras off.
	/// </summary>
	bool startingWithCinema = false;
	
	void Awake () {
		
		refreshMonoBehaviourList = new System.Collections.ArrayList();
		
		if(Debug.isDebugBuild) {
			Debug.Log("level state controller awaken at "+Application.loadedLevelName);
		}
		
		startingWithCinema = false;
		
		LoadSaveController.Instance.ForceInstance();
		
		// The pending selection becomes the current one, so a scene loaded after RestartLevel or a
		// level change starts in the state chosen before the load.
		LevelState.Instance.currentLevelMission = LevelState.Instance.nextLevelMission;
		LevelState.Instance.currentLevelStoryIndex = LevelState.Instance.nextLevelStoryIndex;
		LevelState.Instance.currentLevelMiniGameIndex = LevelState.Instance.nextLevelMiniGameIndex;
		LevelState.Instance.currentLevelBountyIndex = LevelState.Instance.nextLevelBountyIndex;
		
		if(Debug.isDebugBuild) {
			Debug.Log(":********************************LevelStateController awake, setting level as:********************************");
			Debug.Log("TYPE : "+LevelState.Instance.nextLevelMission);
			Debug.Log("story index : "+LevelState.Instance.nextLevelStoryIndex);
			Debug.Log("minigame index : "+LevelState.Instance.nextLevelMiniGameIndex);
			Debug.Log("bounty index : "+LevelState.Instance.nextLevelBountyIndex);
		}
		if(Debug.isDebugBuild) {
			Debug.Log("+++++++++++++++++++++++Setting alert icon on levelStateController awake to "+LoadSaveController.Instance.gameData.nextDestination);
		}
		// Arcade mode drops all map alerts; otherwise only the saved next destination is flagged.
		if(GameState.Instance.arcadeMode) {
			GlobalPointers.Instance.mapController.ClearAlertStates();
		} else {
			GlobalPointers.Instance.mapController.SetAlertIconExclusive(LoadSaveController.Instance.gameData.nextDestination, true);
		}
		
		// The reward label stays hidden until ShowMission reveals it for a mission that has a
		// description.
		GlobalPointers.Instance.gameUI.missionMenu.missionRewardMoneyLabel.Hide(true);
		
		// Runs at the end of Awake, after LevelState's current values are filled in, because
		// SetCurrentState reads those values.
		SetCurrentState();
	}
	
	IEnumerator Start () {
		
		// Memory is reclaimed and shaders are warmed once, at level start, before the HUD is
		// shown.
		System.GC.Collect();
		
		Resources.UnloadUnusedAssets();
	
		Shader.WarmupAllShaders();
		
		if(showHudOnStart) {
			GlobalPointers.Instance.playerHUD.ShowHUD();
			GlobalPointers.Instance.menuController.ShowMenuToggle();
		}
		
		// Waits one frame before the map is initialised and the cameras are switched off.
		yield return null;
		
		if(setCurrentMapLocation) {
			GlobalPointers.Instance.menuController.mapController.InitMap();
		}
		
		// All three cameras start disabled. StateStartingCinemaTimeout turns them back on one
		// second later unless a starting cinema claimed them first.
		GlobalPointers.Instance.mainCamera.camera.enabled = false;
		GlobalPointers.Instance.effectsCamera.camera.enabled = false;
		GlobalPointers.Instance.UICamera.camera.enabled = false;
		
		RenderSettings.fog = LoadSaveController.Instance.gameData.fog;
		
		yield return null;
		
		// The timeout is scheduled after both yields, so it fires about one second after the
		// second frame of Start.
		Invoke("StateStartingCinemaTimeout", 1);
	}
	
	/// <summary>
	/// Behaviours added here are never removed from the list, so each stays registered for every
	/// later state change.
	/// </summary>
	public void RegisterMonoBehaviourForRefresh(MonoBehaviour behaviour) {
		refreshMonoBehaviourList.Add(behaviour);
	}
	
	/// <summary>
	/// Uses SendMessage without DontRequireReceiver, so each registered behaviour is expected to
	/// have a Refresh method.
	/// </summary>
	void RefreshMonoBehavioursOnList() {
		
		for(int i = 0; i < refreshMonoBehaviourList.Count; i++) {
			(refreshMonoBehaviourList[i] as MonoBehaviour).SendMessage("Refresh");
		}
	}
	
	/// <summary>
	/// Applies the inspector's currentState together with the inspector index fields. A negative
	/// nextDestination skips the map alert.
	/// </summary>
	public void SetState(  ) {
		SetState ( currentState );
		if ( LoadSaveController.Instance.gameData.nextDestination >= 0 ) GlobalPointers.Instance.mapController.SetAlertIcon( LoadSaveController.Instance.gameData.nextDestination, true );
	}
	
	/// <summary>
	/// Stores the indexes both on this component and in LevelState, so RestartLevel and the next
	/// scene load see the same selection, then applies the state.
	/// </summary>
	public void SetState(Mission.MISION_TYPE state, int storyIndex, int miniGameIndex, int bountyStateIndex ) {
		
		storyStateIndex = storyIndex;
		miniGameStateIndex = miniGameIndex;
		bountyIndex = bountyStateIndex;
		
		LevelState.Instance.currentLevelMission = state;
		LevelState.Instance.currentLevelStoryIndex = storyIndex;
		LevelState.Instance.currentLevelMiniGameIndex = miniGameIndex;
		LevelState.Instance.currentLevelBountyIndex = bountyIndex ;
			
		SetState(state);
	}
	
	/// <summary>
	/// Switches to the given state. The chosen toggle or array entry sets currentMission,
	/// currentStateParams and currentStateObject. When no entry matches, for example a story index
	/// past the array end, the two fields cleared here stay null.
	/// </summary>
	public void SetState(Mission.MISION_TYPE state) {

		currentStateParams = null;
		currentMission = null;
		
		Debug.Log("setting state to "+state);
		
		currentState = state;
		
		// Each case turns its own object on first through its toggle, then turns the other fixed
		// objects off and clears the three arrays. Turning an object off may destroy it instead,
		// depending on its StateParams.
		switch(state) {
		case Mission.MISION_TYPE.Normal:
			if(!normalState) {
				Debug.LogError("Normal level state not defined");
			}
			
			ToggleNormalState(true);
			ToggleSurvivalState(false);
			ToggleDefendObjectiveState(false);
			ToggleKillObjectiveState(false);
			ToggleClearLevelState(false);
		
			DisableStoryStates();
			DisableMinigameStates();
			DisableBountyStates();
			
			break;
			
		case Mission.MISION_TYPE.Survival:
			if(!survivalState) {
				Debug.LogError("survival level state not defined");
			}
			
			ToggleNormalState(false);
			ToggleSurvivalState(true);
			ToggleDefendObjectiveState(false);
			ToggleKillObjectiveState(false);
			ToggleClearLevelState(false);
		
			DisableStoryStates();
			DisableMinigameStates();
			DisableBountyStates();
			
			break;
		
		case Mission.MISION_TYPE.DefendObjective:
			if(!defendObjectiveState) {
				Debug.LogError("defendObjective level state not defined");
			}
			
			ToggleNormalState(false);
			ToggleSurvivalState(false);
			ToggleDefendObjectiveState(true);
			ToggleKillObjectiveState(false);
			ToggleClearLevelState(false);
		
			DisableStoryStates();
			DisableMinigameStates();
			DisableBountyStates();
			
			break;
			
		case Mission.MISION_TYPE.KillObjective:
			if(!killObjectiveState) {
				Debug.LogError("killObjective level state not defined");
			}
			
			ToggleNormalState(false);
			ToggleSurvivalState(false);
			ToggleDefendObjectiveState(false);
			ToggleKillObjectiveState(true);
			ToggleClearLevelState(false);
		
			DisableStoryStates();
			DisableMinigameStates();
			DisableBountyStates();
			
			break;

		case Mission.MISION_TYPE.ClearLevel:
			if(!clearLevelState) {
				Debug.LogError("clear level state not defined");
			}
			
			ToggleNormalState(false);
			ToggleSurvivalState(false);
			ToggleDefendObjectiveState(false);
			ToggleKillObjectiveState(false);
			ToggleClearLevelState(true);
		
			DisableStoryStates();
			DisableMinigameStates();
			DisableBountyStates();
			
			break;
			
		case Mission.MISION_TYPE.Story:
			// An out-of-range index is only logged. The loop below then activates no entry, and
			// currentMission stays null.
			if(storyStateIndex >= storyStates.Length) {
				Debug.LogError("story level state at index = "+storyStateIndex+" not defined");
			}
			
			ToggleNormalState(false);
			ToggleSurvivalState(false);
			ToggleDefendObjectiveState(false);
			ToggleKillObjectiveState(false);
			ToggleClearLevelState(false);
			
			for(int i=0; i < storyStates.Length; i++) {
				
				// Entries destroyed by an earlier switch are null in the array and are skipped.
				if(!storyStates[i]) {
					continue;
				}
				
				StateParams stateConfig = storyStates[i].GetComponent<StateParams>();

				// Only the selected entry is activated and becomes current; every other entry goes
				// through the destroy-or-deactivate rule below.
				if(i==storyStateIndex) {
					
					if(!storyStates[i].active) {
						Debug.Log("Activating a new Story State: " + storyStates[i].name );
						storyStates[i].transform.SetActivateRecursivelyDeep(true);
					}
					
					Debug.Log("Setting the story state: " + storyStates[i].name);

					currentStateObject = storyStates[i];
					currentMission = storyStates[i].GetComponent<Mission>();
					currentStateParams = stateConfig;
				} else {

						// Destroy rule applies only when the entry's StateParams has
						// destroyWhenNotNeeded. Example with exceptions {2,3}: without inversion,
						// storyProgress 5 destroys the entry, while 3 keeps it and only
						// deactivates it. With inversion, storyProgress 3 destroys it and 5 keeps
						// it. An empty exceptions array never destroys.
						bool destroyed = false;
						
						if(stateConfig && stateConfig.destroyWhenNotNeeded) {
							for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
								if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
									( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
								  ) {
									Debug.Log("Destroying unneeded state storyState at index = "+i);
									Destroy(storyStates[i]);
									destroyed = true;
									// The array slot is nulled so later switches and the Disable
									// methods skip the destroyed object.
									storyStates[i] = null;
								}
							}
						}
	
						// When destroyed is true the check stops there, so the nulled slot is not
						// read.
						if(!destroyed && storyStates[i].active) {
							storyStates[i].SetActiveRecursively(false);
						}
				}
			}
			
			DisableMinigameStates();
			DisableBountyStates();
			
			break;
			
		case Mission.MISION_TYPE.MiniGame:
			
			
			// Same index check and selection logic as the Story case, applied to minigameStates.
			if(miniGameStateIndex >= minigameStates.Length) {
				Debug.LogError("mini game level state at index = "+miniGameStateIndex+" not defined");
			}
			
			ToggleNormalState(false);
			ToggleSurvivalState(false);
			ToggleDefendObjectiveState(false);
			ToggleKillObjectiveState(false);
			ToggleClearLevelState(false);
			
			// The story and bounty arrays are cleared before the minigame entry is chosen, so only
			// the chosen minigame object remains active among the arrays.
			DisableStoryStates();
			DisableBountyStates();
			
			for(int i=0; i < minigameStates.Length; i++) {
				
				if(!minigameStates[i]) {
					continue;
				}
				
				StateParams stateConfig = minigameStates[i].GetComponent<StateParams>();
				
				if(i==miniGameStateIndex) {
					if(!minigameStates[i].active) {
						minigameStates[i].transform.SetActivateRecursivelyDeep(true);
					}
					
					currentStateObject = minigameStates[i];
					currentMission = minigameStates[i].GetComponent<Mission>();
					currentStateParams = stateConfig;
					
				} else {
						bool destroyed = false;
						
						if(stateConfig && stateConfig.destroyWhenNotNeeded) {
							for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
								if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
									( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
								  ) {
									Debug.Log("Destroying unneeded state minigameState at index = "+i);
									Destroy(minigameStates[i]);
									destroyed = true;
									minigameStates[i] = null;
								}
							}
						}

						if(!destroyed && minigameStates[i].active) {
							minigameStates[i].SetActiveRecursively(false);
						}
				}
			}
			
			break;
			
		case Mission.MISION_TYPE.Bounty:
			
			
			// Same index check and selection logic as the Story case, applied to bountyStates.
			if(bountyIndex >= bountyStates.Length) {
				Debug.LogError("bounty state at index = "+bountyIndex+" not defined");
			}
			
			ToggleNormalState(false);
			ToggleSurvivalState(false);
			ToggleDefendObjectiveState(false);
			ToggleKillObjectiveState(false);
			ToggleClearLevelState(false);
			
			DisableStoryStates();
			DisableMinigameStates();
			
			for(int i=0; i < bountyStates.Length; i++) {
				
				if(!bountyStates[i]) {
					continue;
				}
				
				StateParams stateConfig = bountyStates[i].GetComponent<StateParams>();
				
				if(i==bountyIndex) {
					if(!bountyStates[i].active) {
						bountyStates[i].transform.SetActivateRecursivelyDeep(true);
					}
					
					currentStateObject = bountyStates[i];
					currentMission = bountyStates[i].GetComponent<Mission>();
					currentStateParams = stateConfig;
					
				} else {
						bool destroyed = false;
						
						if(stateConfig && stateConfig.destroyWhenNotNeeded) {
							for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
								if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
									( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
								  ) {
									Debug.Log("Destroying bounty state at index = "+i);
									Destroy(bountyStates[i]);
									destroyed = true;
									bountyStates[i] = null;
								}
							}
						}

						if(!destroyed && bountyStates[i].active) {
							bountyStates[i].SetActiveRecursively(false);
						}
				}
			}
			
			break;
			
		}
		
		// StartCoroutine runs InitializeState only up to its first yield here.
		// RefreshMonoBehavioursOnList therefore runs this frame, and the rest of the
		// initialisation runs next frame.
		Debug.Log("Starting coroutine to initialize state: "+currentStateObject.name);
		StartCoroutine("InitializeState");
		RefreshMonoBehavioursOnList();
	}
	
	/// <summary>
	/// Runs one frame after SetState. It hands the state type and indexes to the chosen
	/// StateParams, then either opens the mission window or shows the HUD and plays music,
	/// depending on that state's flags.
	/// </summary>
	IEnumerator InitializeState() {
		
		yield return null;
		
		if(currentStateParams) {
			currentStateParams.SetLoadState(currentState, storyStateIndex, miniGameStateIndex);
			
			if(currentStateParams.clearMapAlertState) {
				GlobalPointers.Instance.mapController.CancelCurrentLevelAlert();
			}
			
			// When the state wants its mission shown and has one, the mission window opens. Music
			// in that path is left to StartMission.
			if(currentStateParams.showMissionOnStart && currentMission != null) {
				
				if(currentStateParams.showMissionOnStart) {
					ShowCurrentMission();
				} else {
					if(currentStateParams.playMusicOnStateStart) {
						PlayMusic();
					}
				}
				
			} else {
				
				if(currentStateParams.showHUDOnstateStart) {
					GlobalPointers.Instance.playerHUD.ShowHUD();
				}
				
				if(currentStateParams.playMusicOnStateStart) {
					PlayMusic();
				}
			}
		} 
		
		// Sent on every state setup, whether or not the state has StateParams. Receivers anywhere
		// under this object may respond, and none is required.
		BroadcastMessage("StateSetup", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Turning on activates the normal state and makes it current. Turning off may destroy it under
	/// the same exception rule used for the story entries, and the early return then skips the
	/// active check because the field is null.
	/// </summary>
	void ToggleNormalState(bool state) {
		
		if(normalState) {
			StateParams stateConfig = normalState.GetComponent<StateParams>();
			
			// Destruction is only considered while turning off, never for the state being switched
			// to.
			if(stateConfig && stateConfig.destroyWhenNotNeeded && !state) {
				for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
					if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
						( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
					  ) {
						Destroy(normalState);
						normalState = null;
						return;
					}
				}
			}
				
			// The object is activated or deactivated only when its active flag differs from the
			// request.
			if(normalState.active != state) {
				normalState.transform.SetActivateRecursivelyDeep(state);
			}
			
			if(state) {
				currentMission = normalState.GetComponent<Mission>();
				currentStateParams = stateConfig;
				currentStateObject = normalState;
			}
		}
	}
	
	/// <summary>
	/// Same turn-on, deactivate or destroy behaviour as ToggleNormalState, applied to the survival
	/// state object.
	/// </summary>
	void ToggleSurvivalState(bool state) {
		
		if(survivalState) {
			StateParams stateConfig = survivalState.GetComponent<StateParams>();
			
			if(stateConfig && stateConfig.destroyWhenNotNeeded && !state) {
				for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
					if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
						( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
					  ) {
						Debug.Log("Destroying unneeded state survivalState");
						Destroy(survivalState);
						survivalState = null;
						return;
					}
				}
			}
				
			if(survivalState.active != state) {
				survivalState.transform.SetActivateRecursivelyDeep(state);
			}
			
			if(state) {
				currentMission = survivalState.GetComponent<Mission>();
				currentStateParams = stateConfig;
				currentStateObject = survivalState;
			}
		}
	}
	
	/// <summary>
	/// Same turn-on, deactivate or destroy behaviour as ToggleNormalState, applied to the
	/// defend-objective object.
	/// </summary>
	void ToggleDefendObjectiveState(bool state) {
		
		if(defendObjectiveState) {
			StateParams stateConfig = defendObjectiveState.GetComponent<StateParams>();
			
			if(stateConfig && stateConfig.destroyWhenNotNeeded && !state) {
				for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
					if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
						( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
					  ) {
						Debug.Log("Destroying unneeded state defendObjectiveState");
						Destroy(defendObjectiveState);
						defendObjectiveState = null;
						return;
					}
				}
			}
				
			if(defendObjectiveState.active != state) {
				defendObjectiveState.transform.SetActivateRecursivelyDeep(state);
			}
			
			if(state) {
				currentMission = defendObjectiveState.GetComponent<Mission>();
				currentStateParams = stateConfig;
				currentStateObject = defendObjectiveState;
			}
		}
	}
	
	/// <summary>
	/// Same turn-on, deactivate or destroy behaviour as ToggleNormalState, applied to the
	/// kill-objective object.
	/// </summary>
	void ToggleKillObjectiveState(bool state) {
		
		if(killObjectiveState) {
			StateParams stateConfig = killObjectiveState.GetComponent<StateParams>();
			
			if(stateConfig && stateConfig.destroyWhenNotNeeded && !state) {
				for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
					if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
						( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
					  ) {
						Debug.Log("Destroying unneeded state killObjectiveState");
						Destroy(killObjectiveState);
						killObjectiveState = null;
						return;
					}
				}
			}
				
			if(killObjectiveState.active != state) {
				killObjectiveState.transform.SetActivateRecursivelyDeep(state);
			}
			
			if(state) {
				currentMission = killObjectiveState.GetComponent<Mission>();
				currentStateParams = stateConfig;
				currentStateObject = killObjectiveState;
			}
		}
	}
	
	/// <summary>
	/// Same turn-on, deactivate or destroy behaviour as ToggleNormalState, applied to the
	/// clear-level object.
	/// </summary>
	void ToggleClearLevelState(bool state) {
		
		if(clearLevelState) {
			StateParams stateConfig = clearLevelState.GetComponent<StateParams>();
			
			if(stateConfig && stateConfig.destroyWhenNotNeeded && !state) {
				for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
					if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
						( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
					  ) {
						Debug.Log("Destroying unneeded state clearLevelState");
						Destroy(clearLevelState);
						clearLevelState = null;
						return;
					}
				}
			}
				
			if(clearLevelState.active != state) {
				clearLevelState.transform.SetActivateRecursivelyDeep(state);
			}
			
			if(state) {
				currentMission = clearLevelState.GetComponent<Mission>();
				currentStateParams = stateConfig;
				currentStateObject = clearLevelState;
			}
		}
	}
	
	/// <summary>
	/// In the editor, the first non-arcade level uses the inspector's state and indexes once, and
	/// later loads use LevelState's current values. After either path, sound sources are refreshed
	/// and CheckProgress is broadcast.
	/// </summary>
	void SetCurrentState() {
		if ( LevelState.Instance.firstLevel && !GameState.Instance.arcadeMode && Application.isEditor) {
			LevelState.Instance.firstLevel = false;
			SetState();		
		} else {
			SetState(LevelState.Instance.currentLevelMission, LevelState.Instance.currentLevelStoryIndex, LevelState.Instance.currentLevelMiniGameIndex, LevelState.Instance.currentLevelBountyIndex);			
		}
		GlobalPointers.Instance.gameUI.menuController.optionsController.RefreshSoundSources();
		BroadcastMessage ("CheckProgress", SendMessageOptions.DontRequireReceiver );
	}
	
	[ContextMenu("Set Level State")]
	void SetLevelState() {
		LevelState.Instance.currentLevelMission = currentState;
		LevelState.Instance.currentLevelStoryIndex = storyStateIndex;
		LevelState.Instance.currentLevelMiniGameIndex = miniGameStateIndex;
		
		LevelState.Instance.nextLevelMission = currentState;
		LevelState.Instance.nextLevelStoryIndex = storyStateIndex;
		LevelState.Instance.nextLevelMiniGameIndex = miniGameStateIndex;
		SetCurrentState();
	}
	
	/// <summary>
	/// Broadcasts StateSetup one frame after it is started, the same message InitializeState ends
	/// with.
	/// </summary>
	IEnumerator SendStateSetupMessage() {
		yield return null;
		BroadcastMessage("StateSetup", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Coroutine that fades out, pauses the timer in timed modes, waits two seconds and then fills
	/// the mission menu. It records rewards or best times for the active game mode and saves money.
	/// It does nothing when currentMission is null.
	/// </summary>
	public IEnumerator ShowMissionCompleteMenu() {
		if(currentMission) {
			GlobalPointers.Instance.menuController.HideMenuToggle();
			GlobalPointers.Instance.gameUI.ShowFadeToBlack(false);
			
			if(GameState.Instance.gameMode == GameState.GAME_MODE.TIMED_QUICKPLAY || GameState.Instance.gameMode == GameState.GAME_MODE.BOUNTY) {
				GlobalPointers.Instance.playerHUD.hudTimer.PauseTimer();
			}
			
			yield return new WaitForSeconds(2f);
			
			GlobalPointers.Instance.gameUI.HideFadeToBlack(true);
			GlobalPointers.Instance.gameUI.missionMenu.SetMissionCompleteState();
			GlobalPointers.Instance.gameUI.missionMenu.SetMissionName("MISSION COMPLETE!");
			
			switch(GameState.Instance.gameMode) {
			case GameState.GAME_MODE.ADVENTURE:
				GlobalPointers.Instance.gameUI.missionMenu.SetMissionDescription(currentMission.missionCompleteText);
				break;
			case GameState.GAME_MODE.TIMED_QUICKPLAY:
				float time = GlobalPointers.Instance.playerHUD.hudTimer.GetElapsedTime();
				
				// Story and minigame states use their own index as the quickplay record slot; any
				// other state uses slot 0.
				int currentStateIndex = 0;
				if(currentState == Mission.MISION_TYPE.Story) {
					currentStateIndex = storyStateIndex;
				} else if(currentState == Mission.MISION_TYPE.MiniGame) {
					currentStateIndex = miniGameStateIndex;
				}
				
				// A stored time of zero or less counts as no record. Example: stored 0 saves any
				// run, and stored 95.2 with a run of 80 saves 80.
				if(time < LoadSaveController.Instance.GetQuickplayTime(level, currentStateIndex) || LoadSaveController.Instance.GetQuickplayTime(level, currentStateIndex) <= 0) {
					LoadSaveController.Instance.SaveQuickplayTime(level, currentStateIndex, time);
				}
				
				GlobalPointers.Instance.gameUI.missionMenu.SetMissionDescription("Completion time: " + GlobalPointers.Instance.playerHUD.hudTimer.minText.Text + ":" + GlobalPointers.Instance.playerHUD.hudTimer.secText.Text);
				break;
			case GameState.GAME_MODE.BOUNTY:
				float time2 = GlobalPointers.Instance.playerHUD.hudTimer.GetElapsedTime();
				
				// Bounty best time is kept in PlayerPrefs per scene name and bounty index, with 0
				// when no run has been recorded.
				float bestTime = PlayerPrefs.GetFloat("Bounty_"+Application.loadedLevelName+"_"+bountyIndex, 0);
				
				if(time2 < bestTime || bestTime <= 0) {
					// Money is paid only once per bounty, and only on a run that sets a new best.
					// The RewardGiven key then blocks further payouts.
					int rewardGiven = PlayerPrefs.GetInt("Bounty_RewardGiven_"+Application.loadedLevelName+"_"+bountyIndex, 0);
					
					if(rewardGiven <= 0) {
						LoadSaveController.Instance.gameData.money += currentMission.rewardMoney;
						PlayerPrefs.SetInt("Bounty_RewardGiven_"+Application.loadedLevelName+"_"+bountyIndex, 1);
					}
					
					PlayerPrefs.SetFloat("Bounty_"+Application.loadedLevelName+"_"+bountyIndex, time2);
				}
			
				break;
			}
			
			if(GameState.Instance.gameMode == GameState.GAME_MODE.ADVENTURE) {
				// The first completion pays rewardMoney, and later ones pay rewardMoneyRepeat.
				// This check runs before levelCompleted is set below, so the first clear of a main
				// mission still gets the full reward.
				if(LoadSaveController.Instance.gameData.levelCompleted[(int)level] <= 0) {
					LoadSaveController.Instance.gameData.money += currentMission.rewardMoney;
				} else {
					SendMessage("MissionCompleteRepeat", SendMessageOptions.DontRequireReceiver);
					LoadSaveController.Instance.gameData.money += currentMission.rewardMoneyRepeat;
				}
			}
			
			
			// Only main missions mark the level completed and clear its map alert.
			if(currentMission.mainMission) {
				LoadSaveController.Instance.gameData.levelCompleted[(int)level] = 1;
				GlobalPointers.Instance.mapController.CancelCurrentLevelAlert();
			} 
			
			GlobalPointers.Instance.menuController.ShowMission();
			LoadSaveController.Instance.SaveMoney();
		}
	}
	
	/// <summary>
	/// Sends MissionComplete with a receiver required, then drops currentMission. Until the next
	/// SetState, ShowMission and ShowMissionCompleteMenu do nothing.
	/// </summary>
	public void CompleteMission() {
		currentMission.gameObject.SendMessage("MissionComplete");
		currentMission = null;
	}
	
	/// <summary>
	/// With StateParams present, the state's own music plays unless playDefaultMusic is set. In
	/// that case, or when there is no state music, the default track plays unless stopDefaultMusic
	/// is set. Without StateParams the default track plays. Tracks that are already playing are not
	/// restarted.
	/// </summary>
	public void PlayMusic() {
		if(currentStateParams) {
			if(currentStateParams.stopDefaultMusic && defaultLevelMusic) {
				defaultLevelMusic.Stop();
			}
			if(currentStateParams.stateMusic && !currentStateParams.playDefaultMusic) {
				if(!currentStateParams.stateMusic.isPlaying) {
					
					// The saved music volume is applied just before playback, so each play picks
					// up the current option value.
					currentStateParams.stateMusic.volume = LoadSaveController.Instance.gameData.musicVolume;
					currentStateParams.stateMusic.Play();
					
					if(defaultLevelMusic) {
						defaultLevelMusic.Stop();
					}
				}
			} else if(defaultLevelMusic && !defaultLevelMusic.isPlaying && !currentStateParams.stopDefaultMusic) {
				defaultLevelMusic.volume = LoadSaveController.Instance.gameData.musicVolume;
				defaultLevelMusic.Play();
			}
		} else if(defaultLevelMusic && !defaultLevelMusic.isPlaying) {
			defaultLevelMusic.volume = LoadSaveController.Instance.gameData.musicVolume;
			defaultLevelMusic.Play();
		}
	}
	
	/// <summary>
	/// Re-enables the UI camera that Start switched off, and fills the mission menu. The window and
	/// reward amount are shown only when the description is non-empty.
	/// </summary>
	public void ShowMission() {
		if(currentMission) {
			GlobalPointers.Instance.gameUI.missionMenu.missionRewardMoneyLabel.Hide(false);
			
			GlobalPointers.Instance.UICamera.camera.enabled = true;
			GlobalPointers.Instance.gameUI.missionMenu.SetMissionStartState();
			GlobalPointers.Instance.gameUI.missionMenu.SetMissionName(currentMission.missionName);
			GlobalPointers.Instance.gameUI.missionMenu.SetMissionDescription(currentMission.description);
			
			if(( currentMission.description != null ) && ( !currentMission.description.Equals(""))) {
				GlobalPointers.Instance.menuController.ShowMission();
				GlobalPointers.Instance.menuController.HideMenuToggle();
			
				if(GameState.Instance.gameMode == GameState.GAME_MODE.ADVENTURE) {
					// Shows the same first-time or repeat amount that ShowMissionCompleteMenu pays
					// in adventure mode.
					if(LoadSaveController.Instance.gameData.levelCompleted[(int)level] <= 0) {
						GlobalPointers.Instance.gameUI.missionMenu.SetRewardAmount(currentMission.rewardMoney);
					} else {
						GlobalPointers.Instance.gameUI.missionMenu.SetRewardAmount(currentMission.rewardMoneyRepeat);						
					}
					
				} else if(GameState.Instance.gameMode == GameState.GAME_MODE.BOUNTY) {
					
					float bestTime = PlayerPrefs.GetFloat("Bounty_"+Application.loadedLevelName+"_"+bountyIndex, 0);
					
					// A stored best time of exactly 0 means the bounty has no recorded run, so the
					// full reward is shown.
					if(bestTime == 0) {
						GlobalPointers.Instance.gameUI.missionMenu.SetRewardAmount(currentMission.rewardMoney);
					} else {
						GlobalPointers.Instance.gameUI.missionMenu.SetRewardAmount(currentMission.rewardMoneyRepeat);		
					}
				} else if(GameState.Instance.gameMode == GameState.GAME_MODE.SURVIVAL_QUICKPLAY) {
					GlobalPointers.Instance.gameUI.missionMenu.SetRewardAmount(0);
				}
			}
		}
	}
	
	/// <summary>
	/// Broadcasts MissionStarted through the active state object, optionally autosaves and plays
	/// music, and in timed modes starts the HUD timer with the best time as a target. It reads
	/// currentStateObject and currentStateParams, so SetState must have run.
	/// </summary>
	public void StartMission() {
		currentStateObject.BroadcastMessage("MissionStarted", SendMessageOptions.DontRequireReceiver);
		
		if(performAutoSaveOnMissionStart && LoadSaveController.Instance.gameData.autoSave == 1 && !GameState.Instance.arcadeMode) {
			LoadSaveController.Instance.Save();
		}
		
		if(currentStateParams.playMusicOnStateStart) {
			PlayMusic();
		}
		
		if(GameState.Instance.gameMode == GameState.GAME_MODE.TIMED_QUICKPLAY || GameState.Instance.gameMode == GameState.GAME_MODE.BOUNTY) {
			GlobalPointers.Instance.playerHUD.hudTimer.StartTimer();
			
			// Chooses the record slot for quickplay. Bounty runs look up their best time by
			// bountyIndex in PlayerPrefs instead.
			int currentStateIndex = 0; 
			if(currentState == Mission.MISION_TYPE.Story) {
				currentStateIndex = storyStateIndex;
			} else if(currentState == Mission.MISION_TYPE.MiniGame) {
				currentStateIndex = miniGameStateIndex;
			} else if(currentState == Mission.MISION_TYPE.Bounty) {
				currentStateIndex = bountyIndex;
			}
			float bestTime = GameState.Instance.gameMode == GameState.GAME_MODE.TIMED_QUICKPLAY ? LoadSaveController.Instance.GetQuickplayTime(level, currentStateIndex) : PlayerPrefs.GetFloat("Bounty_"+Application.loadedLevelName+"_"+bountyIndex, 0);
			GlobalPointers.Instance.playerHUD.hudTimer.SetBest(bestTime);	
		}
	}
	
	/// <summary>
	/// Unlike CompleteMission, this keeps currentMission set and does not require a receiver for
	/// MissionComplete.
	/// </summary>
	public void MissionCompleted() {
		GlobalPointers.Instance.playerHUD.HideExtraLifebars();
		currentMission.gameObject.SendMessage("MissionComplete", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Deactivates every remaining story entry, or destroys it under the exception rule. The break
	/// stops the check after the first match for that entry.
	/// </summary>
	void DisableStoryStates() {
		for(int i=0; i < storyStates.Length; i++) {
				
				if(!storyStates[i]) {
					continue;
				}

			StateParams stateConfig = storyStates[i].GetComponent<StateParams>();
			
			bool destroyed = false;
			
			if(stateConfig && stateConfig.destroyWhenNotNeeded) {
				for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
					if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
						( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
					  ) {
						Debug.Log("Destroying unneeded state storyState index = "+i);
						Destroy(storyStates[i]);
						storyStates[i] = null;
						destroyed = true;
						break;
					}
				}
			}
			
			if(!destroyed) {
				storyStates[i].SetActiveRecursively(false);
			}
		}
	}
	
	/// <summary>
	/// Same deactivate-or-destroy pass as DisableStoryStates, applied to minigameStates.
	/// </summary>
	void DisableMinigameStates() {
		for(int i=0; i < minigameStates.Length; i++) {
				
				if(!minigameStates[i]) {
					continue;
				}
				
			StateParams stateConfig = minigameStates[i].GetComponent<StateParams>();
			
			bool destroyed = false;
			
			if(stateConfig && stateConfig.destroyWhenNotNeeded) {
				for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
					if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
						( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
					  ) {
						Debug.Log("Destroying unneeded state minigameState index = "+i);
						Destroy(minigameStates[i]);
						minigameStates[i] = null;
						destroyed = true;
					}
				}
			}
			if(!destroyed) {
				minigameStates[i].SetActiveRecursively(false);
			}
		}
	}
	
	/// <summary>
	/// Same deactivate-or-destroy pass as DisableStoryStates, applied to bountyStates.
	/// </summary>
	void DisableBountyStates() {
		for(int i=0; i < bountyStates.Length; i++) {
				
				if(!bountyStates[i]) {
					continue;
				}
				
			StateParams stateConfig = bountyStates[i].GetComponent<StateParams>();
			
			bool destroyed = false;
			
			if(stateConfig && stateConfig.destroyWhenNotNeeded) {
				for(int j=0; j < stateConfig.progLevelExceptions.Length; j++) {
							
					if(  ( !stateConfig.invertLevelExceptions  && System.Array.IndexOf(stateConfig.progLevelExceptions, LoadSaveController.Instance.gameData.storyProgress) < 0 ) ||
						( stateConfig.invertLevelExceptions  && stateConfig.progLevelExceptions[j] == LoadSaveController.Instance.gameData.storyProgress) 
					  ) {
						Debug.Log("Destroying unneeded state bounty index = "+i);
						Destroy(bountyStates[i]);
						bountyStates[i] = null;
						destroyed = true;
					}
				}
			}
			
			if(!destroyed) {
				bountyStates[i].SetActiveRecursively(false);
			}
		}
	}
	
	/// <summary>
	/// Defers ShowMission by one frame through the coroutine below.
	/// </summary>
	public void ShowCurrentMission() {
		StartCoroutine("ShowMissionWindow");
	}
	
	IEnumerator ShowMissionWindow() {
		yield return null;
		ShowMission();
	}
	
	/// <summary>
	/// Stops both the default track and the current state's track when they exist.
	/// </summary>
	public void StopLevelMusic() {
		if( defaultLevelMusic)
		defaultLevelMusic.Stop();	
		
		if(currentStateParams && currentStateParams.stateMusic) 
		currentStateParams.stateMusic.Stop();
	}
	
	/// <summary>
	/// Pauses the same two tracks that StopLevelMusic stops.
	/// </summary>
	public void PauseMusic() {
		if(defaultLevelMusic) 
		defaultLevelMusic.Pause();	
		
		if(currentStateParams && currentStateParams.stateMusic) 
		currentStateParams.stateMusic.Pause();
	}
	
	/// <summary>
	/// Writes the active selection into both the current and next LevelState values, because Awake
	/// copies the next values into the current ones when the reloaded scene starts.
	/// </summary>
	public void RestartLevel() {
		LevelState.Instance.currentLevelStoryIndex = storyStateIndex;
		LevelState.Instance.nextLevelStoryIndex = storyStateIndex;
		LevelState.Instance.currentLevelMiniGameIndex = miniGameStateIndex;
		LevelState.Instance.nextLevelMiniGameIndex = miniGameStateIndex;
		
		LevelState.Instance.currentLevelMission = currentState;
		LevelState.Instance.nextLevelMission = currentState;
		LevelLoader.Instance.LoadLevel(Application.loadedLevel);
	}
	
	//calback to show main cameras in case the start cinema doesn't initialize them.
	public void StateStartingCinemaTimeout() {
		
		// Returns early when StateStartCinema ran before the one-second Invoke fired.
		if(startingWithCinema) {
			return;
		}
		
		GlobalPointers.Instance.mainCamera.camera.enabled = true;
		GlobalPointers.Instance.effectsCamera.camera.enabled = true;
		GlobalPointers.Instance.UICamera.camera.enabled = true;
	}
	
	/// <summary>
	/// Intended to be called within the first second, before StateStartingCinemaTimeout runs.
	/// </summary>
	public void StateStartCinema() {
		startingWithCinema = true;
	}
	
	/// <summary>
	/// Marks a star collected in the saved per-level star string, with '1' meaning collected. A
	/// star already marked returns early, so picking up the same star again does not raise the
	/// per-level or total counts.
	/// </summary>
	void OnStarPickedUp(int starIndex) {
		GameData gameData = LoadSaveController.Instance.gameData;
		if(gameData.levelStars[(int)level][starIndex] == '1') {
			return;
		}
		gameData.levelStars[(int)level][starIndex] = '1';
		gameData.collectedStars[(int)level]++;
		gameData.collectedStarCount++;
	}
	
	void OnDestroy() {
	}
}
