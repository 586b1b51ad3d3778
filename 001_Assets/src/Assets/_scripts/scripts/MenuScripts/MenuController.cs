/*
 * Runs the in-game pause menu. ToggleMenu switches between ShowMenu and HideMenu, which freeze or
 * restore time, hide or show the HUD, pause or resume music and switch the map toggle button's
 * state, position and size. nextMenuTabIndex carries the selected tab across openings: HideMenu
 * stores the current panel index and ShowMenu reselects it through SetActiveTab. ShowMission opens
 * straight on the mission tab and hides the other tabs a frame later; HideMenu restores them. The
 * class also runs a pulsing animation on the toggle button to draw the player's attention.
 */
using UnityEngine;
using System.Collections;

public class MenuController : MonoBehaviour 
{

	private const float iPhoneWidth = 480f;
	private const float iPhoneHeight = 320f;

    public UIPanel menuPanel;
    public UIPanelManager menuPanelManager;
    public UIStateToggleBtn mapToggle;

    public UIPanel mapPanel;
    public UIPanel missionPanel;
    public UIPanel upgradePanel;
    public UIPanel optionsPanel;
    public UIPanel saveLoadPanel;

    public UIPanelTab mapPanelTab;
    public UIPanelTab missionPanelTab;
    public UIPanelTab upgradePanelTab;
    public UIPanelTab optionsPanelTab;
    public UIPanelTab saveLoadPanelTab;

    public UIPanel targetsPanel;

    public MapController mapController;
    public OptionsMenuController optionsController;
    public UpgradeController upgradeController;
    public SaveMenu saveMenuController;

    private bool isVisible = false;

    /// <summary>
    /// Fade and scale animations on the map toggle, recreated on each StartMenuToggleFlash and
    /// stopped together in StopMenuToggleFlash.
    /// </summary>
    private FadeSprite toggleFlashAnim;
    private AnimateScale toggleScaleAnim;
    private bool isMenuToggleFlashing = false;
	
	/// <summary>
	/// Tab to select the next time the menu opens, read by SetActiveTab in MenuTabs order.
	/// </summary>
	private int nextMenuTabIndex;
	public enum MenuTabs { MAP, MISSION, UPGRADE, OPTIONS, SAVE_LOAD } // SetActiveTab indices
	public enum UpgradeOptions { REVOLVER, SHOTGUN, GATTLING_GUN, MOLOTOV, BOOTS, ARMOR, SKIN } // UpgradeController selectedUpgradeID

    /// <summary>
    /// Changing the map tab rebuilds the map through InitMapPanel, and the map panel is shown at
    /// once without animation.
    /// </summary>
    private void Start()
    {
		mapPanelTab.SetValueChangedDelegate(InitMapPanel);
		menuPanelManager.BringInImmediate(mapPanel);
        toggleFlashAnim = new FadeSprite();
        toggleFlashAnim.pingPong = true;
        toggleScaleAnim = new AnimateScale();
    }

    /// <summary>
    /// A scene load stops any flashing and restores the toggle's full alpha and normal scale.
    /// </summary>
    void OnLevelWasLoaded(int levelId)
    {
        StopMenuToggleFlash();
    }

    public bool IsVisible
    {
        get { return isVisible; }
    }

    /// <summary>
    /// Undoes ShowMenu and also re-enables the main camera that TransitionComplete turned off. It
    /// snaps the camera follower into place and brings back the tabs that ShowMission hid.
    /// </summary>
    public void HideMenu()
    {
        Debug.Log("Hide menu");
		Time.timeScale = 1f;
        menuPanel.Dismiss();
        GlobalPointers.Instance.playerHUD.ShowHUD();
        GlobalPointers.Instance.gameUI.hudMessage.MoveFront();
        GlobalPointers.Instance.playerHUD.damageText.EnableDamageText();

        isVisible = false;
        // State 1 with this position and size is the collapsed toggle; ShowMenu sets state 0 with
        // its own values.
        mapToggle.SetState(1);
        mapToggle.transform.localPosition = new Vector3(-1.8f, -1.8f, 0);
        mapToggle.SetSize(3, 3);

        GlobalPointers.Instance.mainCamera.camera.enabled = true;
        PlayerPointers.Instance.cameraTransformFollower.SnapToPosition();
        GlobalPointers.Instance.levelStateController.PlayMusic();
        PlayerPointers.Instance.weaponManager.UpdateAllAmmoLabels();
        
        mapPanel.controlIsEnabled = true;
        mapController.StopTravelButtonFlashing();
        
        mapPanelTab.controlIsEnabled = true;
        mapPanelTab.Hide(false);
        upgradePanelTab.controlIsEnabled = true;
        upgradePanelTab.Hide(false);
        optionsPanelTab.controlIsEnabled = true;
        optionsPanelTab.Hide(false);
        saveLoadPanelTab.controlIsEnabled = true;
        saveLoadPanelTab.Hide(false);
        // Stored for the next ShowMenu. SetActiveTab reads it in MenuTabs order, so leaving on
        // index 2 reopens on the upgrade tab.
        nextMenuTabIndex = menuPanelManager.CurrentPanel.index;
        
        targetsPanel.BringIn();
    }

    /// <summary>
    /// Does not change Time.timeScale itself; ToggleMenu and ShowMission freeze time around it. The
    /// temporary delegate fires once the menu panel finishes coming in, and only then is the main
    /// camera switched off.
    /// </summary>
    public void ShowMenu()
    {   
        targetsPanel.Dismiss();
        menuPanel.AddTempTransitionDelegate(TransitionComplete);
        menuPanel.BringIn();
        
        GlobalPointers.Instance.playerHUD.HideHUD();
        upgradeController.RefreshButtons();
        GlobalPointers.Instance.gameUI.hudMessage.MoveBack();
        GlobalPointers.Instance.playerHUD.damageText.DissableDamageText();
        
        
        isVisible = true;
        mapToggle.SetState(0);
        mapToggle.transform.localPosition = new Vector3(-1.664063f, -1.164063f, 0);
        mapToggle.SetSize(2.561424f, 2.244846f);
        mapController.StopTravelButtonFlashing();

        optionsController.RefreshSoundSources();
        GlobalPointers.Instance.levelStateController.PauseMusic();
        GlobalPointers.Instance.menuController.upgradeController.RefreshButtons();
        GlobalPointers.Instance.menuController.saveMenuController.LoadAutoSaveOption();
        GlobalPointers.Instance.menuController.optionsController.LoadAudioOptions();
		
		// Runs after the panel has started coming in, so the saved tab from the last HideMenu is
		// selected each time the menu opens.
		SetActiveTab(nextMenuTabIndex);
    }
	
	public void ShowMap() {
		menuPanelManager.BringInImmediate(mapPanel);
		InitMapPanel(null);
	}

    /// <summary>
    /// ShowMenu first selects the saved tab, and the mission tab then overrides it. Time is frozen
    /// after the panel switch.
    /// </summary>
    public void ShowMission()
    {
        ShowMenu();
		
		missionPanelTab.Value = true;
		menuPanelManager.BringInImmediate(missionPanel);
        Time.timeScale = 0;
        // The coroutine resumes on the next frame even with timeScale at 0, because yield return
        // null waits for a frame rather than for game time.
        StartCoroutine("SetShowMissionState");
    }

    /// <summary>
    /// Hides and disables every tab except mission, one frame after ShowMission; HideMenu
    /// re-enables them.
    /// </summary>
    IEnumerator SetShowMissionState()
    {
        yield return null;
		mapPanelTab.controlIsEnabled = false;
		mapPanelTab.Hide(true);
		upgradePanelTab.controlIsEnabled = false;
		upgradePanelTab.Hide(true);
		optionsPanelTab.controlIsEnabled = false;
		optionsPanelTab.Hide(true);
		saveLoadPanelTab.controlIsEnabled = false;
		saveLoadPanelTab.Hide(true);
    }

    public void InitMapPanel(IUIObject control)
    {
        GlobalPointers.Instance.mapController.InitMap();
    }

    /// <summary>
    /// Any flashing is stopped before switching. When opening, the tutorial is cancelled and the
    /// map rebuilt before time is frozen and the menu shown.
    /// </summary>
    public void ToggleMenu()
    {
        FlashMenuToggle(false);
        
        if (isVisible)
        {
			Time.timeScale = 1f;
            HideMenu();
        }
        else
        {
            GlobalPointers.Instance.gameUI.tutorialController.CancelTutorial();
            InitMapPanel(null);
            Time.timeScale = 0;
            ShowMenu();
            GlobalPointers.Instance.gameUI.tutorialController.CloseTutorialSimple();
        }
    }

    public void HideMenuToggle()
    {
        mapToggle.controlIsEnabled = false;
        mapToggle.renderer.enabled = false;
    }

    /// <summary>
    /// Reselects the state matching the current visibility: 0 while the menu is open, 1 while it is
    /// closed.
    /// </summary>
    public void ShowMenuToggle()
    {
        mapToggle.controlIsEnabled = true;
        mapToggle.renderer.enabled = true;
        
        if (isVisible)
        {
            mapToggle.SetState(0);
        }
        else
        {
            mapToggle.SetState(1);
        }
    }
    
    /// <summary>
    /// Turns off the main camera once the menu panel fully covers the view; HideMenu turns it back
    /// on.
    /// </summary>
    private void TransitionComplete(UIPanelBase panel, EZTransition transition)
    {
        GlobalPointers.Instance.mainCamera.camera.enabled = false;
    }

    /// <summary>
    /// Starting only happens when not already flashing and the menu is hidden, and stopping only
    /// when flashing, so repeated calls with the same state have no effect.
    /// </summary>
    public void FlashMenuToggle(bool state)
    {
        if (state)
        {
            if (!isMenuToggleFlashing && !IsVisible)
            {
                StartMenuToggleFlash();
            }
        }
        else
        {
            if (isMenuToggleFlashing)
            {
                StopMenuToggleFlash();
            }
        }
    }
    
    /// <summary>
    /// Builds new animations each time: a ping-pong fade of alpha between 1 and 0, and a spring
    /// scale between 1 and 1.2, both on the toggle.
    /// </summary>
    [ContextMenu("StartMenuToggleFlash")]
    void StartMenuToggleFlash()
    {
        toggleFlashAnim = new FadeSprite();
        toggleFlashAnim.Start(mapToggle, EZAnimation.ANIM_MODE.By, 
                            new Color(mapToggle.color.r, mapToggle.color.g, mapToggle.color.b, 1), 
                            new Color(mapToggle.color.r, mapToggle.color.g, mapToggle.color.b, 0),
                            new EZAnimation.Interpolator(EZAnimation.linear), -.2f, 0, null, null);
        toggleFlashAnim.pingPong = true;

        toggleScaleAnim = new AnimateScale();
        toggleScaleAnim.Start(mapToggle.gameObject, EZAnimation.ANIM_MODE.By, new Vector3(1,1,1), 
                                new Vector3(1.2f, 1.2f, 1.2f), new EZAnimation.Interpolator(EZAnimation.spring), 
                                -.2f, 0, null, null);

        isMenuToggleFlashing = true;
    }

    /// <summary>
    /// Forces alpha back to 1 and scale back to one, so a pulse stopped partway does not leave the
    /// button faded or enlarged.
    /// </summary>
    void StopMenuToggleFlash()
    {
        if (toggleFlashAnim != null)
        {
            toggleFlashAnim.Stop();
        }
        if (toggleScaleAnim != null)
        {
            toggleScaleAnim.Stop();
        }
        mapToggle.SetColor(new Color(mapToggle.color.r, mapToggle.color.g, mapToggle.color.b, 1));
        mapToggle.transform.localScale = Vector3.one;
        
        isMenuToggleFlashing = false;
    }
	
	public void SetNextMenuTabIndex(int tabIndex)
	{
		nextMenuTabIndex = tabIndex;	
	}
	
	/// <summary>
	/// Indices outside 0 to 4 match no case and leave the current tab unchanged.
	/// </summary>
	private void SetActiveTab(int tabIndex)
	{
		switch(tabIndex)
		{
			case 0:
				mapPanelTab.Value = true;
				break;
			case 1:
				missionPanelTab.Value = true;
				break;
			case 2:
				upgradePanelTab.Value = true;
				break;
			case 3:
				optionsPanelTab.Value = true;
				break;
			case 4:
				saveLoadPanelTab.Value = true;
				break;
		}
	}

    void Update()
    {
    }
}
