/*
 * Debug panel that wires buttons to cheat actions on the shared save data and the scene: story
 * progress entry, damaging objects, money and stars, wiping data, unlocking bounties and player
 * invincibility. Only the progress button is required, and every other control is wired only if it
 * is assigned. In non-debug builds the menu and audio tabs are hidden and disabled.
 */
using UnityEngine;

public class DebugOptions : MonoBehaviour {

    public SpriteText progLvLabel;
    public UIButton setProgLevelButton;
    public UIButton killAllButton;
    public UIButton moneyButton;
    public UIButton deleteGameDataButton;
    public UIButton unlockBountiesBtn;
    public UIStateToggleBtn invinsibleToggle;
    public BountiesController bountiesController;
    public QuickPlayModeController quickplayController;
    public UIPanelTab audioTab;
    public UIPanelTab menuTab;

    private bool progLvEntryMode;
    private string tempLvProg;
    public int amount = 10000000;
    public int starAmount = 999;


    void Start() {
        setProgLevelButton.SetValueChangedDelegate(SetProgLv);
        if (killAllButton) {
            killAllButton.SetValueChangedDelegate(KillEverything);
        }
        if (moneyButton) {
            moneyButton.SetValueChangedDelegate(GetMoney);
        }
        if (invinsibleToggle) {
            invinsibleToggle.SetValueChangedDelegate(ToggleInvisible);
        }
        if (deleteGameDataButton){
             deleteGameDataButton.SetValueChangedDelegate(DeleteGameData);
        }
        if (unlockBountiesBtn) {
            unlockBountiesBtn.SetValueChangedDelegate(this.UnlockBounties);
        }

        if (!Debug.isDebugBuild){
            if (menuTab) {
                menuTab.Hide(true);
                menuTab.controlIsEnabled = false;
            }
            if (audioTab) {
                audioTab.Hide(true);
                audioTab.controlIsEnabled = false;
            }
        }

    }

    private void SetProgLv(IUIObject control) {
        GetProgLvFromUser();
    }

    /// <summary>
    /// Seeds tempLvProg with the current story progress as text and switches on progLvEntryMode.
    /// </summary>
    private void GetProgLvFromUser() {
        tempLvProg = LoadSaveController.Instance.gameData.storyProgress.ToString();
        progLvEntryMode = true;
    }

    private void KillEverything(IUIObject control) {
        // Applies 10000 damage to each found ToggleObjectsOnVisibility that has a health
        // controller and an active game object. Inactive ones are skipped.
        ToggleObjectsOnVisibility[] enemies = (ToggleObjectsOnVisibility[])FindObjectsOfType(typeof(ToggleObjectsOnVisibility));
        foreach (ToggleObjectsOnVisibility item in enemies) {
            if (item.healthController && item.gameObject.active) {
                item.healthController.ApplyDamage(10000f);
            }
        }
    }

    private void GetMoney(IUIObject control) {
        LoadSaveController.Instance.gameData.GetMoney(amount);
        // The star count is overwritten with starAmount, not added to.
        LoadSaveController.Instance.gameData.collectedStarCount = starAmount;
    }

    private void DeleteGameData(IUIObject control) {
        // The format flag is raised before ClearAllData runs, so the clear already sees it set.
        LoadSaveController.Instance.formatDataSwitch = true;
        LoadSaveController.Instance.ClearAllData();
    }

    private void ToggleInvisible(IUIObject control) {
        if (!PlayerPointers.Instance || !PlayerPointers.Instance.characterPointers) {
            return;
        }
        // State 1 turns invincibility off and any other state turns it on. The early return skips
        // all of this when no player character pointers exist.
        if (invinsibleToggle.StateNum == 1) {
            PlayerPointers.Instance.characterPointers.healthScript.invincible = false;
        } else {
            PlayerPointers.Instance.characterPointers.healthScript.invincible = true;
        }
    }

    private void UnlockBounties(IUIObject control) {
        bountiesController.UnlockAllBounties();
        // Quick-play progress is rechecked right after unlocking, so that controller reflects the
        // newly unlocked bounties.
        quickplayController.CheckProgress();
    }

    void OnEnable() {
        // Refreshes the label each time the panel is enabled, so it shows progress changed since
        // it was last shown.
        progLvLabel.Text = "Proglv: " + LoadSaveController.Instance.gameData.storyProgress.ToString();
    }
}
