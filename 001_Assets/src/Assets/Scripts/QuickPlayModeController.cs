/*
 * Builds the quickplay menus from saved progress and drives their scroll lists. Start attaches
 * click delegates and caches the arrow renderers, then calls CheckProgress. CheckProgress clears
 * both lists, refills the survival list with the levels the player has reached, checks bounties,
 * and switches each main button and alert between enabled and disabled forms using PlayerPrefs
 * flags. The arrow buttons step a target index through a list, while Update copies the snapped
 * item's index back into that target every frame and refreshes which arrows are drawn. A hidden
 * arrow renderer then makes that arrow's press do nothing.
 */
using UnityEngine;
using System.Collections;

public class QuickPlayModeController : MonoBehaviour 
{
    public UIRadioBtn storyQuickplayButton;
    public UIRadioBtn survivalQuickplayButton;
    public UIBtnChangePanel mainQuickPlayButton;
	public UIBtnChangePanel mainQuickPlayButtonDisabled;
    public PackedSprite mainQuickPlayAlert;
    public UIBtnChangePanel storySurvivalChangePanelBtn;
    public UIBtnChangePanel survivalChangePanelBtn;
	public UIBtnChangePanel survivalChangePanelBtnDisable;
    public PackedSprite survivalAlert;
    /// <summary>
    /// The timed quickplay list used by the play and arrow buttons; CheckProgress clears it and
    /// only repositions it.
    /// </summary>
    public UIScrollList levelList;
    public UIPanel storyLevelsPanel;
    public UIScrollList survivalLevelsList;
    public UIPanel survivalLevelsPanel;
    public QuickPlayLevel[] quickplayLevels;
    public QuickPlayLevel[] survivalLevels;
    public SpriteText message;
    public UIButton playTimeQuickplayBtn;
    public UIButton timeQuickplayLeftBtn;
    /// <summary>
    /// Cached in Start, and only when timeQuickplayLeftBtn is assigned; its enabled flag serves as
    /// the arrow's on or off state.
    /// </summary>
    private MeshRenderer timeQuickplayLeftRenderer;
    public UIButton timeQuickplayRightBtn;
    private MeshRenderer timeQuickplayRightRenderer;
    public UIButton playSurvivalBtn;
    public UIButton survivalLeftBtn;
    private MeshRenderer survivalLeftRenderer;
    public UIButton survivalRightBtn;
    private MeshRenderer survivalRightRenderer;
    public AudioSource scrollLevelAudio;
    /// <summary>
    /// Index the survival arrows scroll toward; Update overwrites it with the snapped item's index,
    /// so arrow steps start from the item on screen.
    /// </summary>
    private int targetScrollItemSurvival;
    private int targetScrollItemTimed;
    
    public BountiesController bountiesController;
    
	/// <summary>
	/// Each delegate is attached only when its button is assigned, so unused buttons can be left
	/// empty in the inspector.
	/// </summary>
	void Start () 
    {
        if(storyQuickplayButton)
        {
            storyQuickplayButton.SetValueChangedDelegate(StoryQuickplaySelected);
        }
        
        if(survivalQuickplayButton)
        {
            survivalQuickplayButton.SetValueChangedDelegate(SurvivalQuickplaySelected);
        }
        
        if (playTimeQuickplayBtn)
        {
            playTimeQuickplayBtn.SetValueChangedDelegate(PlayQuickplayTime);
        }
        
        if (timeQuickplayLeftBtn)
        {
            timeQuickplayLeftBtn.SetValueChangedDelegate(TimeQuickplayLeftPressed);
        }
        
        if(timeQuickplayRightBtn)
        {
            timeQuickplayRightBtn.SetValueChangedDelegate(TimeQuickplayRightPressed);
        }
        
        if (playSurvivalBtn)
        {
            playSurvivalBtn.SetValueChangedDelegate(PlaySurvival);
        }
        
        if (survivalLeftBtn)
        {
            survivalLeftBtn.SetValueChangedDelegate(SurvivalLeftPressed);
        }
        
        if (survivalRightBtn)
        {
            survivalRightBtn.SetValueChangedDelegate(SurvivalRightPressed);
        }
        
         if (timeQuickplayLeftBtn)
        {
            timeQuickplayLeftRenderer = timeQuickplayLeftBtn.GetComponent<MeshRenderer>();
        }
        
        if(timeQuickplayRightBtn)
        {
            timeQuickplayRightRenderer = timeQuickplayRightBtn.GetComponent<MeshRenderer>();
        }
        
		if (mainQuickPlayButtonDisabled) 
		{
            mainQuickPlayButtonDisabled.SetValueChangedDelegate(DisabledMainQuickPlayBtnClick);
        }
		if (survivalChangePanelBtnDisable) 
		{
            survivalChangePanelBtnDisable.SetValueChangedDelegate(DisabledSurvivalClick);
        }
        
        // These two lookups have no null check, so survivalLeftBtn and survivalRightBtn must be
        // assigned.
        survivalLeftRenderer = survivalLeftBtn.GetComponent<MeshRenderer>();
        survivalRightRenderer = survivalRightBtn.GetComponent<MeshRenderer>();
        // Runs last because its InitLists coroutine reads the arrow renderers cached above.
        CheckProgress();
	}
    
    void DisabledMainQuickPlayBtnClick(IUIObject control)
    {
        GameState.Instance.isCrystalOpened = false;
        GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Unlock quickplay mode by advancing through adventure mode", this.gameObject);
        GlobalPointers.Instance.gameUI.messageDialog.HideCancelButton();
        
    }
    
    void DisabledSurvivalClick(IUIObject control)
    {
        GameState.Instance.isCrystalOpened = false;
        GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Unlock suvival mode by advancing through adventure mode", this.gameObject);
        GlobalPointers.Instance.gameUI.messageDialog.HideCancelButton();
    }
    
    /// <summary>
    /// Has no parameter and only clears isCrystalOpened, as every handler here does before its own
    /// work.
    /// </summary>
    void DialogOkButtonPress()
    {
        GameState.Instance.isCrystalOpened = false;
    }
    
    /// <summary>
    /// Can run more than once, as ResetQuickPlay does, so it clears both lists and disables the
    /// unlocked buttons before re-adding anything; this keeps items from being added twice.
    /// </summary>
    public void CheckProgress()
    {
        mainQuickPlayButton.controlIsEnabled = false;
        this.levelList.ClearList(false);
        this.survivalLevelsList.ClearList(false);
        // anyItemsUnlocked becomes true for an unlocked survival level or an unlocked bounty and
        // decides the main button, while anySurvivalItemsUnlocked covers survival levels only.
        bool anyItemsUnlocked = false;
        bool anySurvivalItemsUnlocked = false;
          
        if(survivalChangePanelBtn)
        {
            survivalChangePanelBtn.controlIsEnabled = false;
        }
		// The disabled survival button starts active; the first unlocked level hides it and swaps
		// in survivalChangePanelBtn.
		survivalChangePanelBtnDisable.controlIsEnabled = true;
        
        for (int i = 0; i < survivalLevels.Length; i++)
        {
            // A level is listed only if its component is enabled, it has a list item, and either
            // storyProgress has reached unlockAtLevel or the campaign is finished. For example,
            // unlockAtLevel 3 with storyProgress 2 is skipped until finishedCampaign is 1.
            if (survivalLevels[i].enabled ) 
            {
                if (survivalLevels[i].listLevelItem != null)
                {
                    if (LoadSaveController.Instance.gameData.storyProgress >= survivalLevels[i].unlockAtLevel
                        ||  LoadSaveController.Instance.gameData.finishedCampaign == 1) 
                    {
                        // Any unlocked level whose played key is still 0 resets SurvivalUnlocked
                        // to 0, so the survival alert shows below. Nothing in this class sets that
                        // key to 1.
                        if (PlayerPrefs.GetInt("SuvivalLevelPlayed_" + survivalLevels[i].levelID.ToString(), 0) == 0)
                        {
                            PlayerPrefs.SetInt("SurvivalUnlocked", 0);
                        }
                        
                        anyItemsUnlocked = true;
                        anySurvivalItemsUnlocked = true;
                        // Hidden once anything unlocks; ResetQuickPlay shows it again before
                        // checking.
                        message.Hide(true);
                        survivalLevelsList.AddItem(survivalLevels[i].listLevelItem);
                        survivalChangePanelBtnDisable.Hide(true);
                        survivalChangePanelBtnDisable.controlIsEnabled = false;
                        if (survivalChangePanelBtn)
                        {
                            survivalChangePanelBtn.controlIsEnabled = true;
                            survivalChangePanelBtn.Hide(false);
                        }
                    }
                }
            }
        }
        if (anySurvivalItemsUnlocked)
        {
            if (PlayerPrefs.GetInt("SurvivalUnlocked", 0) == 1){
                survivalAlert.Hide(true);
            }
            else{
                survivalAlert.Hide(false);
            }
        }
        else
        {
            survivalAlert.Hide(true);
        }
        
        // Hidden here and shown again only when at least one bounty is unlocked.
        if(storySurvivalChangePanelBtn)
        {
            storySurvivalChangePanelBtn.controlIsEnabled = false;
            storySurvivalChangePanelBtn.Hide(true);
        }
            
        // Must run before UnlockedBountyCount is read, so the count reflects the loaded bounties.
        bountiesController.LoadBounties();
        
        if(bountiesController.UnlockedBountyCount > 0)
        {
            message.Hide(true);
            anyItemsUnlocked = true;
            if(storySurvivalChangePanelBtn)
            {
                storySurvivalChangePanelBtn.controlIsEnabled = true;
                storySurvivalChangePanelBtn.Hide(false);
            }
        }
        
        // Called after the clears and adds so both lists lay out their current items.
        levelList.RepositionItems();
        this.survivalLevelsList.RepositionItems();
  
        // Same swap as for survival: the alert shows until QuickplayUnlocked is 1. With nothing
        // unlocked, the disabled button takes clicks and shows its message.
        if (anyItemsUnlocked)
        {
            mainQuickPlayButton.controlIsEnabled = true;
			mainQuickPlayButtonDisabled.controlIsEnabled = false;
			mainQuickPlayButtonDisabled.Hide(true);
            if (PlayerPrefs.GetInt("QuickplayUnlocked", 0) == 1){
                mainQuickPlayAlert.Hide(true);
            }
            else{
                mainQuickPlayAlert.Hide(false);
            }
        }
        else
        {
            mainQuickPlayAlert.Hide(true);
            mainQuickPlayButton.controlIsEnabled = false;
            mainQuickPlayButtonDisabled.controlIsEnabled = true;
        }
        // Started by name; it waits one frame before scrolling.
        StartCoroutine("InitLists");
        
    }
    
    public void ResetQuickPlay()
    {
        message.Hide(false);
        CheckProgress();
    }
    
    
    /// <summary>
    /// Radio toggle: selected brings the panel in, and deselected dismisses it and scrolls the list
    /// back to item 0 over 0.5 seconds.
    /// </summary>
    void StoryQuickplaySelected(IUIObject control)
    {
        GameState.Instance.isCrystalOpened = false;
        if (this.storyQuickplayButton.Value)
        {
            storyLevelsPanel.BringIn();
        }
        else
        {
            storyLevelsPanel.Dismiss();
            levelList.ScrollToItem(0, 0.5f);
        }
    }
    
    void SurvivalQuickplaySelected(IUIObject control)
    {
        GameState.Instance.isCrystalOpened = false;
        if (this.survivalQuickplayButton.Value)
        {
            survivalLevelsPanel.BringIn();
        }
        else
        {    
            survivalLevelsPanel.Dismiss();
            survivalLevelsList.ScrollToItem(0, 0.5f);
        }
    }
    
    /// <summary>
    /// Uses the snapped item, but at either end of the scroll takes the first or last item
    /// directly. For example, ScrollPosition 1 with Count 4 picks item 3. LoadLevel is broadcast to
    /// that item and its children.
    /// </summary>
    void PlayQuickplayTime(IUIObject control)
    {
        GameState.Instance.isCrystalOpened = false;
        UIListItemContainer uiItem = (UIListItemContainer)levelList.SnappedItem;
        if (levelList.ScrollPosition == 0)
        {
            uiItem = (UIListItemContainer)levelList.GetItem(0);
        }
        if (levelList.ScrollPosition == 1)
        {
            uiItem = (UIListItemContainer)levelList.GetItem(levelList.Count - 1);
        }
        uiItem.BroadcastMessage("LoadLevel");
    }
    
    /// <summary>
    /// A press counts only while the arrow's renderer is drawn, so a hidden arrow at the list's end
    /// does nothing.
    /// </summary>
    void TimeQuickplayLeftPressed(IUIObject control)
    {
        if (timeQuickplayLeftRenderer.enabled)
        {
            GameState.Instance.isCrystalOpened = false;
            ScrollToPrevTimedItem();
            scrollLevelAudio.Play();
        }
    }
    
    void TimeQuickplayRightPressed(IUIObject control)
    {
        if (timeQuickplayRightRenderer.enabled)
        {
            GameState.Instance.isCrystalOpened = false;
            ScrollToNextTimedItem();
            scrollLevelAudio.Play();
        }
    }
    
    /// <summary>
    /// Clamped to the last index. With Count 3 and target 2, the increment gives 3, which is
    /// clamped back to 2.
    /// </summary>
    void ScrollToNextTimedItem()
    {
        targetScrollItemTimed++;
        if (targetScrollItemTimed >= this.levelList.Count - 1)
        {
            targetScrollItemTimed = this.levelList.Count - 1;
        }
        levelList.ScrollToItem(targetScrollItemTimed, 0.5f);
        
        UpdateTimedArrows();
    }
    
    void ScrollToPrevTimedItem()
    {
        targetScrollItemTimed--;
        if (targetScrollItemTimed < 0)
        {
            targetScrollItemTimed = 0;
        }
        levelList.ScrollToItem(targetScrollItemTimed, 0.5f);
        UpdateTimedArrows();
    }
    
    /// <summary>
    /// Returns early when either timed arrow renderer was never cached. Both arrows are drawn
    /// unless the snapped item sits at an end; with no snapped item they keep their last state.
    /// </summary>
    void UpdateTimedArrows()
    {
        if (!timeQuickplayLeftRenderer || !timeQuickplayRightRenderer)
        {
            return;
        }

        if (levelList.SnappedItem != null)
        {
            timeQuickplayLeftRenderer.enabled = true;
            timeQuickplayRightRenderer.enabled = true;
            if (levelList.SnappedItem.Index <= 0)
            {
                timeQuickplayLeftRenderer.enabled = false;
            }
            else if (levelList.SnappedItem.Index >= this.levelList.Count - 1)
            {
                timeQuickplayRightRenderer.enabled = false;
            }
        }
        
    }
    
    /// <summary>
    /// Same item choice as PlayQuickplayTime, but it sets NORMAL difficulty before broadcasting
    /// LoadLevel.
    /// </summary>
    void PlaySurvival(IUIObject control)
    {
        GameState.Instance.isCrystalOpened = false;
        UIListItemContainer uiItem = (UIListItemContainer)survivalLevelsList.SnappedItem;
        if (survivalLevelsList.ScrollPosition == 0)
        {
            uiItem = (UIListItemContainer)survivalLevelsList.GetItem(0);
        }
        if (survivalLevelsList.ScrollPosition == 1)
        {
            uiItem = (UIListItemContainer)survivalLevelsList.GetItem(survivalLevelsList.Count - 1);
        }
        GameState.Instance.difficulty = GameState.DIFFICULY.NORMAL;
        uiItem.BroadcastMessage("LoadLevel");
    }
    
    void SurvivalLeftPressed(IUIObject control)
    {
        if (survivalLeftRenderer.enabled)
        { 
            GameState.Instance.isCrystalOpened = false;
            ScrollToPrevSurvivalItem();
            scrollLevelAudio.Play();
        }
    }
    
    void SurvivalRightPressed(IUIObject control)
    {
        if (survivalRightRenderer.enabled)
        {
            GameState.Instance.isCrystalOpened = false;
            ScrollToNextSurvivalItem();
            scrollLevelAudio.Play();
        }
    }
    
    /// <summary>
    /// Clamped to the last index, like ScrollToNextTimedItem.
    /// </summary>
    void ScrollToNextSurvivalItem()
    {
        targetScrollItemSurvival++;
        if (targetScrollItemSurvival >= this.survivalLevelsList.Count - 1)
        {
            targetScrollItemSurvival = this.survivalLevelsList.Count - 1;
        }
        survivalLevelsList.ScrollToItem(targetScrollItemSurvival, 0.5f);
        UpdateSurvivalArrows();
    }
    
    void ScrollToPrevSurvivalItem()
    {
        targetScrollItemSurvival--;
        if (targetScrollItemSurvival < 0)
        {
            targetScrollItemSurvival = 0;
        }
        survivalLevelsList.ScrollToItem(targetScrollItemSurvival, 0.5f);
        UpdateSurvivalArrows();
    }
    
    /// <summary>
    /// Unlike the timed version, this has no guard for uncached renderers, so it relies on the
    /// lookups at the end of Start.
    /// </summary>
    void UpdateSurvivalArrows()
    {
         if (survivalLevelsList.SnappedItem != null)
        {
            survivalLeftRenderer.enabled = true;
            survivalRightRenderer.enabled = true;
            if (survivalLevelsList.SnappedItem.Index <= 0)
            {
                survivalLeftRenderer.enabled = false;
            }
            else if (survivalLevelsList.SnappedItem.Index >= this.survivalLevelsList.Count - 1)
            {
                survivalRightRenderer.enabled = false;
            }
        }
    }
    
    /// <summary>
    /// Shows and enables the survival radio button, both change-panel buttons and both lists; the
    /// story radio button is left as it is.
    /// </summary>
    public void EnableQuickplayModeButtons()
    {
        if (survivalQuickplayButton)
        {
            survivalQuickplayButton.controlIsEnabled = true;
            survivalQuickplayButton.Hide(false);
        }
        
        levelList.controlIsEnabled = true;
        survivalLevelsList.controlIsEnabled = true;
        
        if (storySurvivalChangePanelBtn)
        {
            storySurvivalChangePanelBtn.controlIsEnabled = true;
            storySurvivalChangePanelBtn.Hide(false);
        }
        
        if (survivalChangePanelBtn)
        {
            survivalChangePanelBtn.controlIsEnabled = true;
            survivalChangePanelBtn.Hide(false);
        }
    }
    
    /// <summary>
    /// Hides and disables both radio buttons; the two change-panel buttons are only hidden, and
    /// their controlIsEnabled is left unchanged.
    /// </summary>
    public void DisableQuickplayModeButtons()
    {
        if (storyQuickplayButton)
        {
            storyQuickplayButton.controlIsEnabled = false;
            storyQuickplayButton.Hide(true);
        }
        if (storySurvivalChangePanelBtn)
        {
            storySurvivalChangePanelBtn.Hide(true);
        }
        if(survivalQuickplayButton)
        {
            survivalQuickplayButton.controlIsEnabled = false;
            survivalQuickplayButton.Hide(true);
        }
        
        if (survivalChangePanelBtn)
        {
            survivalChangePanelBtn.Hide(true);
        }
        
    }
    
    /// <summary>
    /// Waits one frame after CheckProgress, then scrolls both lists to item 0 and sets the arrows.
    /// </summary>
    IEnumerator InitLists()
    {
        yield return null;
        levelList.ScrollToItem(0, 0.5f);
        survivalLevelsList.ScrollToItem(0, 0.5f);
        UpdateTimedArrows();
        UpdateSurvivalArrows();
    }
    
    /// <summary>
    /// Keeps the arrow targets in step with dragging, so the next arrow press moves one item from
    /// what is snapped.
    /// </summary>
    void Update()
    {
        if (levelList.SnappedItem != null)
        {
            targetScrollItemTimed = levelList.SnappedItem.Index;
        }
        if (survivalLevelsList.SnappedItem != null)
        {
            targetScrollItemSurvival = survivalLevelsList.SnappedItem.Index;
        }
        
        UpdateTimedArrows();
        UpdateSurvivalArrows();
    }
       
}
