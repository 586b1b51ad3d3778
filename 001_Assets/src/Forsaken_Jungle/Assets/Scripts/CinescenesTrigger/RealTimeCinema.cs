/*
 * Plays a scripted in-engine cutscene by ticking a Behave tree whose actions drive actors,
 * cameras, dialogs, audio and fades. StartCinema hides the HUD and, with fadeOnBegin, fades to
 * black. AutoFadeInComplete then places camera and actors while the screen is hidden, and
 * AutoFadeOutComplete starts PlayCinema. PlayCinema ticks the tree until endScene is set, then
 * restores time scale, HUD, main camera, listener and music. Waiting actions return Running while
 * a flag is set, and message callbacks clear it. startingScene and endingScene tell the shared
 * fade callbacks which phase they finish.
 */
using UnityEngine;
using System.Collections;
using Behave.Runtime;

public class RealTimeCinema : MonoBehaviour , IAgent
{
	
	/// <summary>
	/// Which generated tree PlayCinema instantiates.
	/// </summary>
	public BLRealTimeCinemasLibrary.TreeType cinema;
	
	/// <summary>
	/// Tree parameters refer to actors, paths, targets, cameras, dialogs and audioClips by array
	/// index; actors[i] starts at actorStartingPositions[i].
	/// </summary>
	public Actor[] actors;
	public Transform[] actorStartingPositions;
	public CatmullRomSpline[] paths;
	
	public Dialog[] dialogs;
	
	
	public Transform[] targets;
	public GameObject[] cameras;
	/// <summary>
	/// Filled in Awake in parallel with cameras, so index i of each cache belongs to cameras[i]; a
	/// camera without an AudioListener leaves a null entry.
	/// </summary>
	private Transform[] cameraTransforms;
	private AudioListener[] cameraAudioListeners;
	private Camera[] cameraComponents;
	
	public Light[] lights;
	
	/// <summary>
	/// The camera SetCamera turns on; set by ActivateCamera actions, otherwise the inspector value
	/// picks the opening shot.
	/// </summary>
	public int selectedCameraID;
	
	public AudioClip[] audioClips;
	
	
	public float cameraFadeTime = 1.0f;
	
	public bool fadeOnBegin = true;
	public bool fadeOnEnd = true;
	
	public float pathWidth = 0.1f;
	
	public bool setCameraOnStart = true;
	
	public bool playLevelMusicOnEnd = true;
	public bool stopLevelMusicOnStart = false;
	
	public bool hideHUDOnStart = true;
	public bool showHUDOnEnd = true;
	public bool disableRadar = true;
	
	private Tree tree = null;
	
	/// <summary>
	/// Set by StartTimer and cleared by EndTimer; TickWaitAction returns Running in between.
	/// </summary>
	private bool timerRunning = false;
	/// <summary>
	/// endScene stops the PlayCinema loop; startingScene and endingScene mark the opening and
	/// closing fades.
	/// </summary>
	private bool endScene = false;
	private bool endingScene = false;
	private bool startingScene = false;
	
	/// <summary>
	/// Set only by a fading ActivateCamera action, so AutoFadeInComplete switches camera while the
	/// screen is black.
	/// </summary>
	private bool activateCameraAutoFade = false;
	
	public bool resetAllActorsOnEnd = true;
	
	private GameObject myGameObject = null;
	
	public bool playOnStart = true;
	
	public bool dissableWhenFinished = true;
	
	/// <summary>
	/// One flag shared by fades, camera moves, camera switches, dialogs and the end scene, so these
	/// actions must not overlap in time: a callback from one would release the other.
	/// </summary>
	private bool waitOnAction = false;
	/// <summary>
	/// Cleared by the ActorStoped message; InitFollowSplineAction registers this object as the
	/// actor's message listener.
	/// </summary>
	private bool waitOnSplineFollow = false;
	
	
	private UIPanel playerHUDPanel;
	private AudioSource cinemaAudioSource;
	
	private int currentDialogID;
	
	public bool useCinemaTimeScale = false;
	public float cinemaTimeScale = 1.0f;
	/// <summary>
	/// Time scale from before PlayCinema, restored when the loop ends, which also undoes any
	/// SetTimeScale action.
	/// </summary>
	private float previousTimeScale = 1.0f;
	
	private FxManager fxManager;
	
	private Camera mainCamera;
	
	private GameObject cameraFadeObject;

	private Rect fadeScreenRect;
	
	
	public bool debug = false;
	
	
	/// <summary>
	/// Caches references before any Start runs; the cinema's own AudioSource is created when
	/// missing and takes the saved music volume.
	/// </summary>
	void Awake()
	{
    	if(Debug.isDebugBuild) debug = true;
    	else debug = false;

		myGameObject = this.gameObject;
		
		cinemaAudioSource = this.GetComponent<AudioSource>();
		
		fxManager = (FxManager)FindObjectOfType(typeof(FxManager));
		
		if(!cinemaAudioSource) cinemaAudioSource = myGameObject.AddComponent<AudioSource>();
		cinemaAudioSource.volume = LoadSaveController.Instance.gameData.musicVolume;
		
		cameraTransforms = new Transform[cameras.Length];
		cameraAudioListeners = new AudioListener[cameras.Length];
		cameraComponents = new Camera[cameras.Length];
		for(int i = 0; i < cameras.Length; i++)
		{
			cameraTransforms[i] = cameras[i].GetComponent<Transform>();
			cameraAudioListeners[i] = cameras[i].GetComponent<AudioListener>();
			cameraComponents[i] = cameras[i].GetComponent<Camera>();
		}
		
	}
	
	// Use this for initialization
	IEnumerator Start ()
	{
		// Waits one frame, so the choice to play or deactivate comes after this frame's Start
		// calls on other objects.
		yield return null;
		
		if(playOnStart) StartCinema();
		else myGameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Marks the scene ended so PlayCinema's loop exits if it resumes, and takes actors out of
	/// cinema mode when resetAllActorsOnEnd is set.
	/// </summary>
	void OnDisable()
	{
		endScene = true;
		
		if(resetAllActorsOnEnd) ResetActors();
	}
	
	/// <summary>
	/// Entry point, also called by trigger components; startingScene makes the opening fade
	/// callbacks place camera and actors and then start PlayCinema.
	/// </summary>
	public void StartCinema()
	{
		startingScene = true;
		
		SendMessageUpwards("StateStartCinema");
		
		// Reactivates the hierarchy when Start deactivated it because playOnStart was off.
		if(!myGameObject.active) RecursiveDeepActivation.SetActivateRecursivelyDeep(myGameObject.transform, true);
		
		if(hideHUDOnStart)
		{
			GlobalPointers.Instance.GetPlayerHUD().HideHUD();
			GlobalPointers.Instance.menuController.HideMenuToggle();
		}
		GlobalPointers.Instance.gameUI.hudMessage.HideHUDMessage();
		GlobalPointers.Instance.gameUI.playerHUD.damageText.enableDamageTexts = false;
		
		// With fadeOnBegin the chain is StartFadeToBlack, AutoFadeInComplete, EndFadeToBlack,
		// AutoFadeOutComplete, PlayCinema; otherwise the cinema starts at once.
		if(fadeOnBegin)
		{
			GlobalPointers.Instance.UICamera.camera.enabled = true;
			GlobalPointers.Instance.gameUI.SetFadeInCompleteListener(myGameObject, "AutoFadeInComplete");
			GlobalPointers.Instance.gameUI.StartFadeToBlack(cameraFadeTime);
		}else StartCoroutine("PlayCinema");
		
		if(stopLevelMusicOnStart) GlobalPointers.Instance.levelStateController.StopLevelMusic();
	}
	
	IEnumerator PlayCinema()
	{
		
		GlobalPointers.Instance.UICamera.camera.enabled = true;
		
		if(disableRadar) GlobalPointers.Instance.gameUI.radarTargetsParent.gameObject.SetActiveRecursively(false);
		
		cinemaAudioSource.playOnAwake = false;
		
		// Phase flags are cleared so later fades are not taken for the opening one; endScene is
		// reset in case OnDisable set it.
		startingScene = false;
		endingScene = false;
		endScene = false;
		
		// With fadeOnBegin, AutoFadeInComplete already placed and initialized the actors while the
		// screen was black.
		if(!fadeOnBegin)
		{
			MoveActorsToInitialPositions();
			InitializeActors();
		}
		
		if(setCameraOnStart) StartCoroutine("SetCamera");
		
		previousTimeScale = Time.timeScale;
		if(useCinemaTimeScale) Time.timeScale = cinemaTimeScale;
		
		tree = BLRealTimeCinemasLibrary.InstantiateTree(cinema, this);

		
		// Ends when endScene is set by the end scene action or fade callbacks, when the component
		// is disabled, or when no tree exists.
		while(Application.isPlaying && tree != null && this.enabled && !endScene)
		{
			
			// WaitForSeconds uses scaled time: with Frequency 10 the tree ticks every 0.1 s of
			// game time, which at cinemaTimeScale 0.5 is every 0.2 s of real time.
			yield return new WaitForSeconds(1.0f/tree.Frequency);

			CinemaUpdate();
		}
		
		Time.timeScale = previousTimeScale;
		
		if(showHUDOnEnd)
		{
			GlobalPointers.Instance.GetPlayerHUD().ShowHUD();
			GlobalPointers.Instance.menuController.ShowMenuToggle();
		}
		GlobalPointers.Instance.gameUI.playerHUD.damageText.enableDamageTexts = true;
		
		// Lets other components on this object react, such as ShowMissionOnCinemaEnd.
		SendMessage("CinemaFinished", SendMessageOptions.DontRequireReceiver);
		
		GlobalPointers.Instance.mainCamera.camera.enabled = true;
		GlobalPointers.Instance.effectsCamera.camera.enabled = true;
		
		//Set up again main camera
		GlobalPointers.Instance.skyBox.SetCamera(GlobalPointers.Instance.mainCamera.transform);
		
		// Snaps the player's camera follower into place as control returns to the main camera.
		PlayerPointers.Instance.cameraTransformFollower.SnapToPosition();
		PlayerPointers.Instance.playerAudioListener.enabled = true;
		
		if(playLevelMusicOnEnd) GlobalPointers.Instance.levelStateController.PlayMusic();
		
		if(dissableWhenFinished) myGameObject.SetActiveRecursively(false);
		
		for(int i = 0; i < lights.Length; i++)
		{
			lights[i].enabled = false;
		}
		
		if(disableRadar) GlobalPointers.Instance.gameUI.radarTargetsParent.gameObject.SetActiveRecursively(true);
	}
	
	
	void CinemaUpdate()
	{
		tree.Tick(this, null);
	}
	
	/// <summary>
	/// Fallback for tree IDs without a handler: debug builds log whether the ID is an action, a
	/// decorator or invalid, and Success is returned so the tree moves on instead of stalling.
	/// </summary>
	public static BehaveResult UnhandledID(int id)
	{
		if(BLRealTimeCinemasLibrary.IsAction(id))
		{
			if(Debug.isDebugBuild) Debug.LogError("Unhandled action: " + (BLRealTimeCinemasLibrary.ActionType)id);
		}
		else if(BLRealTimeCinemasLibrary.IsDecorator(id))
		{
			if(Debug.isDebugBuild) Debug.LogError("Unhandled decorator: " + (BLRealTimeCinemasLibrary.DecoratorType)id);
		}
		else if(Debug.isDebugBuild) Debug.LogError("Invalid ID: " + id);
		
		return BehaveResult.Success;
    }
	
	
	
	#region IAgent implementation
	/// <summary>
	/// Agent-level tick; whatever ID reaches it is reported as unhandled.
	/// </summary>
	public BehaveResult Tick (Tree sender, bool init)
	{
		return UnhandledID(sender.ActiveID);
	}

	public void Reset (Tree sender)
	{
		
	}

	/// <summary>
	/// Always picks the first listed ID; an empty list throws IndexOutOfRangeException.
	/// </summary>
	public int SelectTopPriority (Tree sender, params int[] IDs)
	{
		return IDs[0];
	}
	
	#endregion
	
	
	/// <summary>
	/// Actions come in Init/Tick pairs: Init starts the work and sets a wait flag, and Tick returns
	/// Running until a callback clears it.
	/// </summary>
	public BehaveResult InitCameraFadeInAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		GlobalPointers.Instance.gameUI.SetFadeInCompleteListener(myGameObject, "CameraFadeInComplete");
		GlobalPointers.Instance.gameUI.StartFadeToBlack(cameraFadeTime);
		waitOnAction = true;
		
		return BehaveResult.Success;

	}
	public BehaveResult TickCameraFadeInAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if(waitOnAction) return BehaveResult.Running;
		else return BehaveResult.Success;
		
	}

	public BehaveResult InitCameraFadeOutAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		GlobalPointers.Instance.gameUI.SetFadeOutCompleteListener(myGameObject, "CameraFadeOutComplete");
		GlobalPointers.Instance.gameUI.EndFadeToBlack(cameraFadeTime);
		waitOnAction = true;
		
		return BehaveResult.Success;
	}	
	public BehaveResult TickCameraFadeOutAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if(waitOnAction) return BehaveResult.Running;
		else return BehaveResult.Success;
	}


	/// <summary>
	/// stringParameter is an index into audioClips, e.g. "2" plays audioClips[2]; level music and
	/// the current cinema clip are stopped first.
	/// </summary>
	public BehaveResult TickPlayAudioAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		int audioID = System.Convert.ToInt32(stringParameter, 10);
		
		if(GlobalPointers.Instance.levelMusicAudioSource) GlobalPointers.Instance.levelMusicAudioSource.Stop();
		cinemaAudioSource.Stop();
		cinemaAudioSource.clip = audioClips[audioID];
		cinemaAudioSource.Play();
		
		return BehaveResult.Success;
	}

	
	public BehaveResult TickStopAudioAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		cinemaAudioSource.Stop ();
		return BehaveResult.Success;
	}
	
	

	/// <summary>
	/// stringParameter is "actorID,splineID", e.g. "1,0" sends actors[1] along paths[0], with
	/// floatParameter passed to StartAIFollow; any look-at is stopped first.
	/// </summary>
	public BehaveResult InitFollowSplineAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		string[] parameters = stringParameter.Trim().Split(new char[]{','});
		
		int actorID = System.Convert.ToInt32(parameters[0], 10);
		int splineID = System.Convert.ToInt32(parameters[1], 10);
		
		actors[actorID].StopLookat();
		actors[actorID].StartAIFollow(paths[splineID].GetPoints(), floatParameter);
		actors[actorID].SetMessageListener(myGameObject);
		
		waitOnSplineFollow = true;
		
		return BehaveResult.Success;
	}
	

	public BehaveResult TickFollowSplineAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if(waitOnSplineFollow) return BehaveResult.Running;
		else return BehaveResult.Success;
		
	}
	
	/// <summary>
	/// stringParameter is "actorID,animationID".
	/// </summary>
	public BehaveResult TickPlayAnimationAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		string[] parameters = stringParameter.Split(new char[]{','});
		
		int actorID = System.Convert.ToInt32(parameters[0], 10);
		int animationID = System.Convert.ToInt32(parameters[1], 10);
		
		actors[actorID].PlayAnimation(animationID);
		
		return BehaveResult.Success;
	}
	
	/// <summary>
	/// "actorID,targetID", with floatParameter used as the actor's LookAtSpeed.
	/// </summary>
	public BehaveResult TickLookAtTargetAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		string[] parameters = stringParameter.Trim().Split(new char[]{','});
		
		int actorID = System.Convert.ToInt32(parameters[0], 10);
		int targetID = System.Convert.ToInt32(parameters[1], 10);
		
		actors[actorID].LookAtSpeed = floatParameter;
		actors[actorID].StartLookAt(targets[targetID]);
		
		return BehaveResult.Success;
	}
	
	public BehaveResult TickStopLookAtAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		int actorID = System.Convert.ToInt32(stringParameter, 10);
		
		actors[actorID].StopLookat();
		
		return BehaveResult.Success;
	}
	
	
	/// <summary>
	/// Holds until the loop end restores previousTimeScale.
	/// </summary>
	public BehaveResult TickSetTimeScaleAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		Time.timeScale = floatParameter;
		
		return BehaveResult.Success;
	}
	
	
	/// <summary>
	/// "cameraID,targetID": iTween moves and rotates cameras[cameraID] to targets[targetID] over
	/// floatParameter seconds; only the move's completion calls CameraTransitionComplete, which
	/// releases the wait.
	/// </summary>
	public BehaveResult InitTransitionCameraAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		string[] parameters = stringParameter.Trim().Split(new char[]{','});
		int cameraID = System.Convert.ToInt32(parameters[0], 10);
		int targetID = System.Convert.ToInt32(parameters[1], 10);
		iTween.MoveTo(cameras[cameraID], iTween.Hash("position", targets[targetID].position, "time", floatParameter, "oncompletetarget", myGameObject, "oncomplete", "CameraTransitionComplete"));
		iTween.RotateTo(cameras[cameraID], targets[targetID].eulerAngles, floatParameter);
		
		waitOnAction = true;
		
		return BehaveResult.Success;
	}
	
	
	public BehaveResult TickTransitionCameraAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if(waitOnAction) return BehaveResult.Running;
		else return BehaveResult.Success;
	}
	
	
	/// <summary>
	/// stringParameter is the camera index. A floatParameter above zero hides the switch behind a
	/// fade and waits; zero or below switches at once.
	/// </summary>
	public BehaveResult InitActivateCameraAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		int cameraID = System.Convert.ToInt32(stringParameter, 10);
		
		selectedCameraID = cameraID;
		
		if(floatParameter > 0)
		{
			activateCameraAutoFade = true;
			waitOnAction = true;
			GlobalPointers.Instance.gameUI.SetFadeInCompleteListener(myGameObject, "AutoFadeInComplete");
			GlobalPointers.Instance.gameUI.StartFadeToBlack(cameraFadeTime);
		}
		else StartCoroutine("SetCamera");
		
		return BehaveResult.Success;
	}
	
	
	public BehaveResult TickActivateCameraAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if(waitOnAction) return BehaveResult.Running;
		else return BehaveResult.Success;
	}
	
	/// <summary>
	/// "actorID,messageName"; the message goes through SendMessage, which requires a receiver on
	/// the actor's object.
	/// </summary>
	public BehaveResult TickSendMessageToActorAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		string[] parameters = stringParameter.Trim().Split(new char[]{','});
		
		int actorID = System.Convert.ToInt32(parameters[0], 10);
		
		actors[actorID].SendMessage(parameters[1]);
		
		return BehaveResult.Success;
	}
	
	public BehaveResult TickSendMessageToTargetAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		string[] parameters = stringParameter.Trim().Split(new char[]{','});
		int targetID = System.Convert.ToInt32(parameters[0], 10);
		
		targets[targetID].SendMessage(parameters[1]);
		
		return BehaveResult.Success;
	}
	
	/// <summary>
	/// Starts an Invoke timer of floatParameter seconds; TickWaitAction runs until EndTimer fires.
	/// </summary>
	public BehaveResult InitWaitAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		StartTimer(floatParameter);
		
		return BehaveResult.Success;
	}
	
	public BehaveResult TickWaitAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if(timerRunning) return BehaveResult.Running;
		else return BehaveResult.Success;
	}
	
	/// <summary>
	/// Succeeds on its first tick without waiting.
	/// </summary>
	public BehaveResult TickWaitForEventAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		return BehaveResult.Success;
	}
	
	
	/// <summary>
	/// "dialogIndex,UP" or "dialogIndex,DOWN" loads dialogs[dialogIndex].dialogFile into the dialog
	/// controller; any other position string keeps the controller's current position, but a second
	/// parameter must be present because parameters[1] is read.
	/// </summary>
	public BehaveResult InitStartDialogAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		
		GlobalPointers.Instance.UICamera.camera.enabled = true;
		
		string[] parameters = stringParameter.Split(new char[]{','});
		
		int index = System.Convert.ToInt32(parameters[0], 10);
		
		Debug.Log("Start Dialog id = " + index);
		
		currentDialogID = index;
		
		GlobalPointers.Instance.dialogController.dialogFile = dialogs[index].dialogFile;
		
		if(parameters[1] == "UP")
		{
			GlobalPointers.Instance.dialogController.SetDialogPosition(DialogController.DialogPosition.UP);
		}
		else if(parameters[1] == "DOWN")
		{
			GlobalPointers.Instance.dialogController.SetDialogPosition(DialogController.DialogPosition.DOWN);
		}

		GlobalPointers.Instance.dialogController.cinematicDialog = true;
		// DialogOver from this listener clears waitOnAction, and AdvanceDialog messages are
		// forwarded to the current dialog.
		GlobalPointers.Instance.dialogController.SetMessageListener(myGameObject);
		GlobalPointers.Instance.dialogController.StartDialog();
		waitOnAction = true;
		
		return BehaveResult.Success;
	}
	
	public BehaveResult TickStartDialogAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if(waitOnAction) return BehaveResult.Running;
		else 
		{
			// Resets the dialog's faces once, on the first tick after DialogOver.
			dialogs[currentDialogID].ResetDialogFaces();
			return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Stops cinema audio and look-ats and gives back the sprite camera. With fadeOnBegin the
	/// ending fades, and endingScene makes the fade callbacks set endScene; otherwise the loop
	/// stops at its next check.
	/// </summary>
	public BehaveResult InitEndSceneAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		GlobalPointers.Instance.dialogController.cinematicDialog = false;
		
		cinemaAudioSource.Stop();
		
		fxManager.ResetSpriteCamera();
		
		for(int i = 0; i < actors.Length; i++)	if(actors[i] != null) actors[i].StopLookat();
		if(fadeOnBegin)
		{
			GlobalPointers.Instance.gameUI.SetFadeInCompleteListener(myGameObject, "AutoFadeInComplete");
			GlobalPointers.Instance.gameUI.StartFadeToBlack(cameraFadeTime);
			waitOnAction = true;
			endingScene = true;
		}
		else endScene = true;
		
		return BehaveResult.Success;
	}
	
	public BehaveResult TickEndSceneAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if(waitOnAction) return BehaveResult.Running;
		else return BehaveResult.Success;
	}
	
	
	/// <summary>
	/// Invoke counts from now; a second call before EndTimer schedules another EndTimer, and
	/// whichever fires first clears the flag.
	/// </summary>
	void StartTimer(float time)
	{
		timerRunning = true;
		this.Invoke("EndTimer", time);
	}
	
	void EndTimer()
	{
		timerRunning = false;
	}
	
	void CameraFadeComplete()
	{
		waitOnAction = false;
	}
	
	/// <summary>
	/// Runs once the screen is black and always starts fading back. During the opening it switches
	/// to selectedCameraID and places actors while hidden; a fading camera action switches camera
	/// here. When ending with dissableWhenFinished, the loop stops now rather than after the fade.
	/// </summary>
	void AutoFadeInComplete()
	{
		GlobalPointers.Instance.gameUI.SetFadeOutCompleteListener(myGameObject, "AutoFadeOutComplete");
		GlobalPointers.Instance.gameUI.EndFadeToBlack(cameraFadeTime);
		
		if(dissableWhenFinished && endingScene) endScene = true;

		// Skipped when selectedCameraID is out of range, leaving actors unplaced and the camera
		// unchanged.
		if(startingScene && fadeOnBegin && selectedCameraID < cameras.Length)
		{
			StartCoroutine("SetCamera");
			MoveActorsToInitialPositions();
			InitializeActors();
		}
		
		if(activateCameraAutoFade) StartCoroutine("SetCamera");
	}
	
	/// <summary>
	/// Runs when the fade back from black ends: ends the scene and shows the HUD when closing, or
	/// starts PlayCinema when opening, then releases any waiting action.
	/// </summary>
	void AutoFadeOutComplete()
	{
		if(endingScene) 
		{
			endScene = true;
			if(showHUDOnEnd)
			{
				GlobalPointers.Instance.GetPlayerHUD().ShowHUD();
				GlobalPointers.Instance.menuController.ShowMenuToggle();
			}
		}
		else if(startingScene && fadeOnBegin) StartCoroutine("PlayCinema");
		
		waitOnAction = false;
		activateCameraAutoFade = false;
	}
	
	/// <summary>
	/// Releases TickStartDialogAction.
	/// </summary>
	void DialogOver()
	{
		waitOnAction = false;
	}
	
	/// <summary>
	/// Forwards a speaker change to the dialog chosen by InitStartDialogAction.
	/// </summary>
	void AdvanceDialog(string speakerName)
	{
		dialogs[currentDialogID].AdvanceDialog(speakerName);
	}
	
	void ActorStoped()
	{
		waitOnSplineFollow = false;
	}
	
	void CameraTransitionComplete()
	{
		waitOnAction = false;
	}
	
	/// <summary>
	/// Immediate switch: enables cameraID, disables every other listed camera, and points the
	/// sprite camera, the skybox and, when the camera has one, the audio listener at it.
	/// </summary>
	void ActivateCameraID(int cameraID)
	{
		for(int i = 0; i < cameras.Length; i++)
		{
			if(i == cameraID)
			{
				GlobalPointers.Instance.mainCameraCamera.enabled = false;
				
				cameras[i].SetActiveRecursively(true);
				cameraComponents[i].enabled = true;
				
				fxManager.SetSpriteCamera(cameraTransforms[i]);
				GlobalPointers.Instance.skyBox.SetCamera(cameraTransforms[i]);
				
				if(cameraAudioListeners[i])
				{
					PlayerPointers.Instance.playerAudioListener.enabled = false;
					cameraAudioListeners[i].enabled = true;
				}
			}
			else
			{
				cameras[i].SetActiveRecursively(false);
				cameraComponents[i].enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Like ActivateCameraID for selectedCameraID, but waits one frame after enabling the camera
	/// before taking the audio listener from the player. An out-of-range ID disables every listed
	/// camera and leaves the main camera as it is.
	/// </summary>
	IEnumerator SetCamera()
	{
		for(int i = 0; i < cameras.Length; i++)
		{
			if(i == selectedCameraID)
			{
				GlobalPointers.Instance.mainCameraCamera.enabled = false;
				
				fxManager.SetSpriteCamera(cameraTransforms[i]);
				GlobalPointers.Instance.skyBox.SetCamera(cameraTransforms[i]);

				
				cameras[i].SetActiveRecursively(true);
				cameraComponents[i].enabled = true;
				
				yield return null;
				
				if(cameraAudioListeners[i])
				{
					PlayerPointers.Instance.playerAudioListener.enabled = false;
					cameraAudioListeners[i].enabled = true;
				}

			}
			else
			{
				cameras[i].SetActiveRecursively(false);
				cameraComponents[i].enabled = false;
			}
		}
	}
	/// <summary>
	/// Pairs actorStartingPositions[i] with actors[i], so actors needs at least as many entries;
	/// StopForce is sent first, receiver optional.
	/// </summary>
	void MoveActorsToInitialPositions()
	{
		for(int i = 0; i < actorStartingPositions.Length; i++)
		{
			actors[i].gameObject.SendMessage("StopForce", SendMessageOptions.DontRequireReceiver);
			actors[i].SnapToPosition(actorStartingPositions[i].position);
			actors[i].SnapOrientation(actorStartingPositions[i].forward);
		}
	}
	
	
	/// <summary>
	/// Null actor slots are skipped; cinemaMode is set before ActorInit.
	/// </summary>
	void InitializeActors()
	{
		for(int i = 0; i < actors.Length; i++)
		{
			if(actors[i] != null)
			{
				actors[i].cinemaMode = true;
				actors[i].ActorInit();
			}
		}
	}
	
	/// <summary>
	/// Undoes InitializeActors: clears cinemaMode and calls ActorReset on each non-null actor.
	/// </summary>
	void ResetActors()
	{
		for(int i = 0; i < actors.Length; i++)
		{
			if(actors[i] != null) 
			{
				actors[i].cinemaMode = false;
				actors[i].ActorReset();
			}
		}   		
	}
}
