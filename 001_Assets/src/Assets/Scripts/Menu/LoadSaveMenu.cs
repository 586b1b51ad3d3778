/*
 * Main menu controller. It sizes the side slide for the screen shape, hides the crystal button
 * where it is unsupported, and starts adventure or arcade play. Adventure goes through
 * StartAdventureMode, which may ask about a story restart or offer a difficulty choice. The
 * difficulty buttons call LoadGameNormal or LoadGameHard by name, and these store the difficulty
 * and lead through LoadGame to LoadAdventureMode and the scene load. The arcade and options views
 * are reached by sliding menuRoot sideways with iTween and back again.
 */
using UnityEngine;

public class LoadSaveMenu : MonoBehaviour {

    public GameObject menuRoot;
    public string firstLevelName = "Town_02_Main";
    public float iPhoneSideDisplacement = 18;
    public float iPadSideDisplacement = 19;
    private const float iPhoneWidth = 480;
    private const float iPhoneHeight = 320;
    private const float iPadWidth = 1024;
    private const float iPadHeight = 768;
    private float finalSideDisplacement;
    private bool iPad;
    public UIScrollList quickPlayScrollList;
    public UIScrollList survivalScrollList;
    public QuickPlayModeController quickPlayController;
    public OptionsMenuController optionsController;
    public GameDifficultyPanel gameDifficulty;
    public UIPanel adventureModePanel;
    public UIButton crystalButton;
    public UIButton closeCrystalBtn;
    public UIButton facebookButton;
    public UIButton twitterButton;

	// Use this for initialization
	void Start () {
        float aspect = 1.5f;
        float screenRatio = (float)Screen.width / (float)Screen.height;
        // Only an exact 1.5 width-to-height ratio, such as 480 by 320, counts as the narrow
        // layout. Anything else, such as 1024 by 768 at about 1.33, takes the iPad displacement.
        if (screenRatio == aspect) {
            iPad = false;
        }else{
            iPad = true;
        }
        if (iPad) {
            finalSideDisplacement = iPadSideDisplacement;
        } else {
            finalSideDisplacement = iPhoneSideDisplacement;
        }

        if (quickPlayScrollList) {
            quickPlayScrollList.controlIsEnabled = false;
        }

        if (optionsController) {
            optionsController.LoadAudioOptions();
        }

        // Outside the OS X editor, a lite build or any non-iPhone player hides the crystal button
        // and shifts the other two. The facebook button first takes the twitter button's old spot,
        // then the twitter button takes the crystal's spot, so these two lines must stay in this
        // order.
        if (Application.platform != RuntimePlatform.OSXEditor) {
            if (GameState.Instance.IsLiteVersion || Application.platform != RuntimePlatform.IPhonePlayer) {
                crystalButton.controlIsEnabled = false;
                crystalButton.Hide(true);            
                facebookButton.transform.localPosition = twitterButton.transform.localPosition;
                twitterButton.transform.localPosition = crystalButton.transform.localPosition;
            }            
        }

        closeCrystalBtn.gameObject.active = false;

        // When the menu returns with arcade mode still set, it slides straight to the arcade view,
        // and the matching list scrolls to the level picked last time.
        if (GameState.Instance.arcadeMode) {
            LoadArcadeMode();
            switch (GameState.Instance.gameMode) {
                case GameState.GAME_MODE.TIMED_QUICKPLAY: {
                        quickPlayScrollList.ScrollToItem(GameState.Instance.selectedArcadeLevel, 0);
                        break;
                    }
                case GameState.GAME_MODE.SURVIVAL_QUICKPLAY: {
                        survivalScrollList.ScrollToItem(GameState.Instance.selectedArcadeLevel, 0);
                        break;
                    }
            }
        }
	}

    private void LoadGame() {
        // A fresh story resets the last safe location to the first level at story index 0, with no
        // next destination, before loading.
        if (LoadSaveController.Instance.gameData.storyProgress == 0) {
            LoadSaveController.Instance.gameData.lastSafeLocationID = firstLevelName;
            LoadSaveController.Instance.gameData.lastSafeLocationStateType = Mission.MISION_TYPE.Story;
            LoadSaveController.Instance.gameData.lastSafeLocationStoryIndex = 0;
            LoadSaveController.Instance.gameData.nextDestination = -1;
        }
        LoadAdventureMode();
    }

    void StartAdventureMode() {

        GameState.Instance.isCrystalOpened = false;

        // There are three paths. A finished campaign with story progress of 60 or more asks to
        // restart the story. A finished campaign below 60 offers the difficulty panel. An
        // unfinished campaign starts on normal at once, so hard is only offered after the campaign
        // has been finished once.
        if (LoadSaveController.Instance.gameData.finishedCampaign >= 1){
            if (LoadSaveController.Instance.gameData.storyProgress >= 60) {
                GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Do you wish to restart the story?\nYou will keep all your money, ammo, upgrades, levels and modes unlocked", gameObject);
                GlobalPointers.Instance.gameUI.messageDialog.ShowOkButton();
                GlobalPointers.Instance.gameUI.messageDialog.ShowCancelButton();
            } else {
                gameDifficulty.SetNormalDifficultyBtn(this, "LoadGameNormal");
                gameDifficulty.SetHardDifficultyBtn(this, "LoadGameHard");                
                gameDifficulty.panel.BringIn();
                adventureModePanel.Dismiss();
            }            
        }else{
            LoadGameNormal();
        }        
    }

    void LoadGameNormal() {
        GameState.Instance.difficulty = GameState.DIFFICULY.NORMAL;
        // The difficulty is also written to the save, and LoadAdventureMode later casts it back to
        // the enum.
        LoadSaveController.Instance.gameData.adventureDifficulty = (int)GameState.Instance.difficulty;
        LoadGame();
    }

    void LoadGameHard() {
        GameState.Instance.difficulty = GameState.DIFFICULY.HARD;
        LoadSaveController.Instance.gameData.adventureDifficulty = (int)GameState.Instance.difficulty;
        LoadGame();
    }

    void SaveGame() {
        LoadSaveController.Instance.Save();
    }

    void LoadArcadeMode() {
        quickPlayController.ResetQuickPlay();
        if (menuRoot) {
            // Slides menuRoot left by the side displacement over one second. BackFromRight undoes
            // this, and ShowOptionsMenu slides it right instead.
            iTween.MoveTo(menuRoot, new Vector3(-finalSideDisplacement, 0, 0), 1);
        }
        quickPlayScrollList.controlIsEnabled = true;
    }

    void BackFromRight() {
        iTween.MoveTo(menuRoot, new Vector3(0, 0, 0), 1);
        // This also scrolls the list back to its first item over half a second and clears arcade
        // mode, so the next Start does not jump back to the arcade view.
        quickPlayScrollList.ScrollToItem(0, 0.5f);
        GameState.Instance.arcadeMode = false;
        quickPlayScrollList.controlIsEnabled = false;
    }

    void BackFromLeft() {
        iTween.MoveTo(menuRoot, new Vector3(0, 0, 0), 1);
    }

    void ShowOptionsMenu() {
        optionsController.SetSliders();
        iTween.MoveTo(menuRoot, new Vector3(finalSideDisplacement, 0, 0), 1);
    }

    void OpenTwitter() {
        GameState.Instance.isCrystalOpened = false;
        Application.OpenURL("http://twitter.com/#!/cowboygunsgame");
    }

    void OpenFaceBook() {
        GameState.Instance.isCrystalOpened = false;
        Application.OpenURL("http://www.facebook.com/pages/Cowboy-Guns/194898127211066");
    }

    void OpenCrystal() {
        // Acts as a toggle: a second press closes it, and otherwise the close button is shown and
        // the flag is set.
        if (GameState.Instance.isCrystalOpened) {
            CloseCrystal();
        }else if (!GameState.Instance.isCrystalOpened) {
            closeCrystalBtn.gameObject.active = true;   
            GameState.Instance.isCrystalOpened = true;
        }
    }
    
    void CloseCrystal() {
        closeCrystalBtn.gameObject.active = false; 
        GameState.Instance.isCrystalOpened = false;
    }

    void DialogOkButtonPress() {
        // Confirming resets the story for a new playthrough, while cancelling only clears the
        // crystal flag.
        GameState.Instance.isCrystalOpened = false;
        LoadNewGamePlus();
    }

    void CancelButtonPress() {
        GameState.Instance.isCrystalOpened = false;
    }

    void LoadNewGamePlus() {
        // Resets story progress, the safe location and the level completion states, and saves at
        // once, so the reset persists even if no difficulty is picked afterwards. Other save data
        // is left untouched here.
        LoadSaveController.Instance.gameData.storyProgress = 0;
        LoadSaveController.Instance.gameData.lastSafeLocationID = firstLevelName;
        LoadSaveController.Instance.gameData.lastSafeLocationStateType = Mission.MISION_TYPE.Story;
        LoadSaveController.Instance.gameData.lastSafeLocationStoryIndex = 0;
        LoadSaveController.Instance.gameData.nextDestination = -1;
        LoadSaveController.Instance.ResetLevelCompletionStates();

        LoadSaveController.Instance.Save();       

        gameDifficulty.SetNormalDifficultyBtn(this, "LoadGameNormal");
        gameDifficulty.SetHardDifficultyBtn(this, "LoadGameHard");
        gameDifficulty.panel.BringIn();
        adventureModePanel.Dismiss();
    }

    void LoadAdventureMode() {
        GameState.Instance.arcadeMode = false;
        GameState.Instance.gameMode = GameState.GAME_MODE.ADVENTURE;
        LevelState.Instance.nextLevelMission = LoadSaveController.Instance.gameData.lastSafeLocationStateType;
        LevelState.Instance.nextLevelStoryIndex = LoadSaveController.Instance.gameData.lastSafeLocationStoryIndex;
        LevelState.Instance.nextLevelMiniGameIndex = LoadSaveController.Instance.gameData.lastSafeLocationMinigameIndex;
        LevelState.Instance.firstLevel = false;

        GameState.Instance.difficulty = (GameState.DIFFICULY)LoadSaveController.Instance.gameData.adventureDifficulty;

        // When progress is 0, LoadGame has already pointed the safe location at the first level,
        // so both branches agree in that case.
        if (LoadSaveController.Instance.gameData.storyProgress == 0) {
            LevelLoader.Instance.LoadLevel(firstLevelName);
        } else {
            LevelLoader.Instance.LoadLevel(LoadSaveController.Instance.gameData.lastSafeLocationID);
        }
    }
}
