/*
 * Drives the 3D main-menu scene: each menu handler clears the crystal flag, brings in or dismisses
 * title panels and moves the camera to a reference transform through cameraTransitionController.
 * Handlers that register this GameObject as the message receiver get TransitionHasEnded when the
 * move finishes. That callback uses the one-shot flags rotateOnNextTransitionEnd and
 * specialRenderingOnNextTransitionEnd to resume the idle sway in Update or to switch to the
 * close-up camera setup. Start wires the lite-version button, fills the options list and, in
 * arcade mode, reopens the quickplay list for the current game mode.
 */
using System.Collections;
using UnityEngine;

public class MainMenuTown : MonoBehaviour
{
    public Camera main3DCamera;
    public Camera npcCamera;
    public Camera listCamera;
    public Camera uiCamera;
    public LayerMask closeupCameraMaskAll;
    public LayerMask closeupCameraMaskNPC;
    public CameraTransitionController cameraTransitionController;
	public Transform gameModeCameraRef;
	public Transform quickPlayCameraRef;
	public Transform quickPlayStoryCameraRef;
	public Transform quickPlaySurvivalCameraRef;
	public Transform optionsCameraRef;

	public UIPanelManager panelManager;
	public UIPanel timedQuickplayPanel;
	public UIScrollList timedQuickPLayList;
	public UIPanel survivalQuickplayPanel;
    public PackedSprite survivalAlert;

	public GameObject optionsWindow;
	public UIScrollList survivalQuickplayList;

	public OptionsMenuController optionsController;
	public UIScrollList optionsList;
	public UIListItemContainer[] optionPages;
	public UIListItemContainer debugOptions;

	public UIPanel adventureTitle;
	public UIPanel levelSelectTitle;
	public UIPanel quickplayTitle;
	public UIPanel quickplayTimeTitle;
	public UIPanel quickplaySurvivalTitle;
	public UIPanel optionsTitle;
	
	public AdventureModeController adventureModeController;
	public QuickPlayModeController quickPlayController;
	
	/// <summary>
	/// The pivot's forward direction captured in Start; Update measures how far the idle sway has
	/// turned away from it.
	/// </summary>
	private Vector3 startingOrientation;
	/// <summary>
	/// Unsigned angle in degrees between the starting and current pivot forward, recomputed every
	/// frame while swaying.
	/// </summary>
	private float angle;
	
	public Transform cameraRotationPivot;
	public float transitionLength = 1f;
	public bool autoRotateInGameStartMenu;
	public float rotationRange;
	public float speed;
	/// <summary>
	/// Starts true so the idle sway runs from the first frame; handlers that move the camera away
	/// clear it.
	/// </summary>
	private bool rotate = true;
	/// <summary>
	/// One-shot request read and cleared by TransitionHasEnded, so sway resumes only once the
	/// camera has arrived back.
	/// </summary>
	private bool rotateOnNextTransitionEnd;
	/// <summary>
	/// One-shot request, also consumed by TransitionHasEnded, to enter the close-up rendering mode
	/// after the camera move ends.
	/// </summary>
	private bool specialRenderingOnNextTransitionEnd;
	
	public GameObject liteVersionParent;
	public UIButton liteVersionButton;
	
	
	/// <summary>
	/// Runs as a coroutine so the list and arcade setup below can wait one frame after the camera
	/// and lite-version setup.
	/// </summary>
	IEnumerator Start () 
	{
        startingOrientation = cameraRotationPivot.forward;
      	
		main3DCamera.cullingMask = closeupCameraMaskAll;
		npcCamera.enabled = false;
        if( GameState.Instance.IsLiteVersion )
        {
            liteVersionParent.SetActiveRecursively(true);
            liteVersionButton.SetValueChangedDelegate(OpenAppStore);
        }
        else
        {
            liteVersionParent.SetActiveRecursively(false);
        }
		// Everything after this point runs on the next frame rather than in the same frame as the
		// camera and lite-version setup.
		yield return null;
		
		
		
		if(optionsController)
		{
			optionsController.LoadAudioOptions();
		}
		
		// Pages are appended in array order, so the first element is the page OptionsSelected
		// scrolls back to; the debug page goes last, and only in debug builds.
		for(int i=0; i < optionPages.Length; i++) {
			optionsList.AddItem(optionPages[i]);
		}
		if(Debug.isDebugBuild) {
			optionsList.AddItem(debugOptions);
		}
		
		//enable touch scrolling when there is more than one page
		if (optionsList.Count > 1)
			optionsList.touchScroll = true;
			
		// Applies only in arcade mode, for the timed and survival quickplay modes. It opens that
		// mode's list panel at once, without animation, and scrolls it to the stored level index
		// with zero scroll time. The timed case reuses StoryQuickPlaySelected.
		if(GameState.Instance.arcadeMode)
		{
			switch(GameState.Instance.gameMode)
			{
				case GameState.GAME_MODE.TIMED_QUICKPLAY:
					panelManager.BringInImmediate(timedQuickplayPanel);
					StoryQuickPlaySelected();
					timedQuickPLayList.ScrollToItem(GameState.Instance.selectedArcadeLevel,0);
					break;
				case GameState.GAME_MODE.SURVIVAL_QUICKPLAY:
					panelManager.BringInImmediate(survivalQuickplayPanel);
					SurvivalQuickPlaySelected();
					survivalQuickplayList.ScrollToItem(GameState.Instance.selectedArcadeLevel,0);
					break;
			}
		}
   }
   
   /// <summary>
   /// Every selection and back handler in this class, and the store button, starts by clearing this
   /// shared GameState flag.
   /// </summary>
   private void CloseCrystal()
   {
		GameState.Instance.isCrystalOpened = false;
   }
	
	private void StartGameSelected()
	{
		CloseCrystal();
	}
	
	/// <summary>
	/// Uses the same camera target as QuickPlaySelected but registers for the end callback. The
	/// close-up rendering is therefore switched on only after the camera arrives, and then the
	/// adventure controller checks progress.
	/// </summary>
	private void AdventureSelected()
	{
		CloseCrystal();
		rotate = false;
		adventureTitle.BringIn();
		cameraTransitionController.SetPositionTransition(quickPlayCameraRef.localPosition,transitionLength, true);
		
		cameraTransitionController.SetRotationTransition(quickPlayCameraRef.localRotation,transitionLength, true);
		specialRenderingOnNextTransitionEnd = true;
		// TransitionHasEnded is the only place the pending flags are consumed, and it depends on
		// this registration.
		cameraTransitionController.SetMessageReciever(gameObject);
		cameraTransitionController.ApplyTransition(true, true);
		adventureModeController.CheckProgress();
	}
	
	private void LevelSelectSelected()
	{
		CloseCrystal();
		adventureTitle.Dismiss();
		levelSelectTitle.BringIn();
	}
	
	/// <summary>
	/// Records quickplay as unlocked and moves the camera without registering a receiver, so no
	/// end-of-transition work happens here. The survival alert is shown until survival has been
	/// opened once. For example, on a first visit the key is absent, GetInt returns the default 0
	/// and the alert stays visible.
	/// </summary>
	private void QuickPlaySelected()
	{
		CloseCrystal();
		PlayerPrefs.SetInt("QuickplayUnlocked",1);
		rotate = false;
		quickplayTitle.BringIn();
		cameraTransitionController.SetPositionTransition(quickPlayCameraRef.localPosition,transitionLength,true);
		cameraTransitionController.SetRotationTransition(quickPlayCameraRef.localRotation,transitionLength,true);
		cameraTransitionController.ApplyTransition(true,true);
		quickPlayController.ResetQuickPlay();
        
        if (PlayerPrefs.GetInt("SurvivalUnlocked",0) == 1) survivalAlert.Hide(true);
        else survivalAlert.Hide(false);
	}
	
	/// <summary>
	/// Records the bounties key and moves to the story camera target. The list camera is turned on
	/// immediately so the list renders during the move; the rest of the close-up mode waits for the
	/// callback. Input on the timed list is enabled here and disabled again in
	/// BackFromQuickPlayMode.
	/// </summary>
	private void StoryQuickPlaySelected()
	{
		CloseCrystal();
		PlayerPrefs.SetInt("BountiesUnlocked",1);
		rotate = false;
		cameraTransitionController.SetPositionTransition(quickPlayStoryCameraRef.localPosition,transitionLength,true);
		cameraTransitionController.SetRotationTransition(quickPlayStoryCameraRef.localRotation,transitionLength,true);
		cameraTransitionController.SetMessageReciever(this.gameObject);
		cameraTransitionController.ApplyTransition(true,true);
		listCamera.enabled = true;
		specialRenderingOnNextTransitionEnd = true;
		timedQuickPLayList.controlIsEnabled = true;
		quickplayTitle.Dismiss();
		quickplayTimeTitle.BringIn();
	}
	
	/// <summary>
	/// Mirrors StoryQuickPlaySelected for the survival list. It writes SurvivalUnlocked, which
	/// makes the next QuickPlaySelected hide the survival alert.
	/// </summary>
	private void SurvivalQuickPlaySelected()
	{
		CloseCrystal();
		rotate = false;
		cameraTransitionController.SetPositionTransition(quickPlaySurvivalCameraRef.localPosition,transitionLength,true);
		cameraTransitionController.SetRotationTransition(quickPlaySurvivalCameraRef.localRotation,transitionLength,true);
		cameraTransitionController.SetMessageReciever(this.gameObject);
		cameraTransitionController.ApplyTransition(true,true);
		listCamera.enabled = true;
		specialRenderingOnNextTransitionEnd = true;
		survivalQuickplayList.controlIsEnabled = true;
		quickplayTitle.Dismiss();
		quickplaySurvivalTitle.BringIn();
		PlayerPrefs.SetInt("SurvivalUnlocked", 1);
	}
	
	/// <summary>
	/// Resets the options list to its first page before the camera move, then enters close-up
	/// rendering once the move ends.
	/// </summary>
	private void OptionsSelected()
	{
		CloseCrystal();
		rotate = false;
		cameraTransitionController.SetPositionTransition(optionsCameraRef.localPosition,transitionLength,true);
		cameraTransitionController.SetRotationTransition(optionsCameraRef.localRotation,transitionLength,true);
		optionsList.ScrollToItem(0,0);
		specialRenderingOnNextTransitionEnd = true;
		cameraTransitionController.SetMessageReciever(this.gameObject);
		cameraTransitionController.ApplyTransition(true,true);
		optionsTitle.BringIn();
	}
	
	private void BackFromGameModes()
	{
		CloseCrystal();
	}
	
	private void BackFromLevelSelect()
	{
		CloseCrystal();
		levelSelectTitle.Dismiss();
		adventureTitle.BringIn();
	}
	
	/// <summary>
	/// Returns the camera to the game-mode target. The close-up rendering is dropped immediately,
	/// while the idle sway is only re-enabled by TransitionHasEnded after arrival.
	/// </summary>
	private void BackFromQuickPlay()
	{
		CloseCrystal();
		quickplayTitle.Dismiss();
		adventureTitle.Dismiss();
		rotate = false;
		cameraTransitionController.SetPositionTransition(gameModeCameraRef.localPosition,transitionLength,true);
		cameraTransitionController.SetRotationTransition(gameModeCameraRef.localRotation,transitionLength,true);
		rotateOnNextTransitionEnd = true;
		cameraTransitionController.SetMessageReciever(this.gameObject);
		cameraTransitionController.ApplyTransition(true,true);
		ResetSpecialRenderingMode();
	}
	
	/// <summary>
	/// Steps back from a quickplay list to the quickplay camera target. It leaves the rendering
	/// mode and the rotate flag unchanged, registers no receiver and disables input on both lists.
	/// </summary>
	private void BackFromQuickPlayMode()
	{
		CloseCrystal();
		cameraTransitionController.SetPositionTransition(quickPlayCameraRef.localPosition,transitionLength,true);
		cameraTransitionController.SetRotationTransition(quickPlayCameraRef.localRotation,transitionLength,true);
		cameraTransitionController.ApplyTransition(true,true);
		timedQuickPLayList.controlIsEnabled = false;
		survivalQuickplayList.controlIsEnabled = false;
		quickplaySurvivalTitle.Dismiss();
		quickplayTimeTitle.Dismiss();
		quickplayTitle.BringIn();
	}
	
	/// <summary>
	/// Same return pattern as BackFromQuickPlay: rendering is reset now and sway resumes after the
	/// camera arrives.
	/// </summary>
	private void BackFromOptions()
	{
		CloseCrystal();
		cameraTransitionController.SetPositionTransition(gameModeCameraRef.localPosition,transitionLength,true);
		cameraTransitionController.SetRotationTransition(gameModeCameraRef.localRotation,transitionLength,true);
		cameraTransitionController.SetMessageReciever(this.gameObject);
		rotateOnNextTransitionEnd = true;
		cameraTransitionController.ApplyTransition(true,true);
		ResetSpecialRenderingMode();
		optionsTitle.Dismiss();
	}
	
	/// <summary>
	/// Unregisters first, so later transitions from handlers that do not register cannot call back
	/// here. Each pending flag is then applied once and cleared.
	/// </summary>
	private void TransitionHasEnded()
	{
		cameraTransitionController.SetMessageReciever(null);
		if(rotateOnNextTransitionEnd)
		{
			rotate = true;
			rotateOnNextTransitionEnd = false;
		}
		if(specialRenderingOnNextTransitionEnd)
		{
			SetSpecialRenderingMode();
			specialRenderingOnNextTransitionEnd = false;
		}
	}
	
	/// <summary>
	/// The idle sway runs only while rotate is set and autoRotateInGameStartMenu is enabled in the
	/// inspector.
	/// </summary>
	void Update () 
	{
		if(rotate)
		{
			if(autoRotateInGameStartMenu) 
			{
				// Both vectors are unit length, so the dot product is the cosine of the angle
				// between them and the result lies from 0 to 180 degrees whichever way the pivot
				// has turned. For example, with rotationRange 30 and speed 10, the pivot turns for
				// about 3 seconds and the speed flips to -10. It then turns back through the start
				// towards 30 degrees on the other side, where the speed flips again.
				angle = Mathf.Acos(Vector3.Dot(startingOrientation,cameraRotationPivot.forward))*Mathf.Rad2Deg;
				if(angle >= rotationRange)
				{
					speed *= -1;
				}
				cameraRotationPivot.Rotate(Vector3.up, speed*Time.deltaTime, Space.World);
			}
		}
	}
	
	/// <summary>
	/// Close-up mode: the main camera culls with the NPC mask while the NPC and list cameras draw
	/// on top. ResetSpecialRenderingMode undoes this, and its main- and NPC-camera settings match
	/// the state set in Start.
	/// </summary>
	private void SetSpecialRenderingMode()
	{
		main3DCamera.cullingMask = closeupCameraMaskNPC;
		npcCamera.enabled = true;
		listCamera.enabled = true;
	}
	
	private void ResetSpecialRenderingMode()
	{
		main3DCamera.cullingMask = closeupCameraMaskAll;
		npcCamera.enabled = false;
		listCamera.enabled = false;
	}
    
    /// <summary>
    /// Value-changed delegate for the lite-version button, set up in Start; the IsHD flag picks
    /// which of two store pages is opened.
    /// </summary>
    private void OpenAppStore(IUIObject controller)
    {
        CloseCrystal();
        
        if( GameState.Instance.IsHD )
        {
            Application.OpenURL("itms://phobos.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=YOUR_HD_APP_ID&mt=8");
        }
        else
        {
            Application.OpenURL("itms://phobos.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=YOUR_APP_ID&mt=8");
        }
    }
}
