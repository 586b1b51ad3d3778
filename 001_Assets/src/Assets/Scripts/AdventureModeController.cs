/*
 * Drives the adventure-mode level select. CheckProgress rebuilds the scroll list from the levels
 * array, keeping only enabled entries that have a list item and whose unlock level the saved story
 * progress has reached, or all such entries once the campaign is finished. A frame later InitList
 * scrolls to the first item, sets the arrows and relabels the start button. The arrow buttons step
 * targetScrollItem, which Update resyncs each frame from the snapped item. Playing goes through
 * the difficulty panel after the campaign is finished, otherwise straight to normal difficulty,
 * and the chosen item then receives a LoadLevel message.
 */
using UnityEngine;
using System.Collections;

public class AdventureModeController : MonoBehaviour {
	
	public UIScrollList levelSelectList;
	public QuickPlayLevel[] levels;
	
	public PackedSprite mainAdventureAlert;
	public PackedSprite startAdventureAlert;
	public PackedSprite levelSelectAlert;
	
	public UIButton adventureStartButton;
	
	public UIButton levelSelectBtn;
	public UIButton playLevelBtn;
	public UIButton levelSelectLeftBtn;
	MeshRenderer leftBtnRenderer;
	public UIButton levelSelectRightBtn;
	MeshRenderer rightBtnRenderer;
	
	public GameDifficultyPanel gamedifficultyPanel;
	
	public UIPanel levelSelectPanel;
	
	public AudioSource scrollLevelAudio;
	
	void Start () {
		if(playLevelBtn) {
			playLevelBtn.SetValueChangedDelegate(PlayLevel);
		}
		
		if(levelSelectLeftBtn) {
			levelSelectLeftBtn.SetValueChangedDelegate(LevelSelectLeftPressed);
		}
		
		if(levelSelectRightBtn) {
			levelSelectRightBtn.SetValueChangedDelegate(LevelSelectRightPressed);
		}
		
		// Runs after the checks above, so both arrow buttons must be assigned even though wiring
		// their delegates is optional.
		leftBtnRenderer = levelSelectLeftBtn.GetComponent<MeshRenderer>();
		rightBtnRenderer = levelSelectRightBtn.GetComponent<MeshRenderer>();
		
	}
	
	public void CheckProgress() {
		levelSelectList.ClearList(false);
		
		// Stays disabled unless at least one level passes the unlock test below, so an empty list
		// leaves the button disabled.
		levelSelectBtn.controlIsEnabled = false;
		
		for(int i = 0; i < levels.Length; i++) {
			if(levels[i].enabled && levels[i].listLevelItem != null) {
				// Example: with storyProgress 3, a level with unlockAtLevel 3 is listed and one
				// with 4 is not, unless finishedCampaign is 1.
				if(LoadSaveController.Instance.gameData.storyProgress >= levels[i].unlockAtLevel ||
					LoadSaveController.Instance.gameData.finishedCampaign == 1) {
					levelSelectList.AddItem(levels[i].listLevelItem);
					levelSelectBtn.controlIsEnabled = true;
					levelSelectBtn.Hide(false);
				}
			} 
		}
		
		levelSelectList.RepositionItems();
		StartCoroutine("InitList");
	}
	
	IEnumerator InitList() {
		// Yielding null resumes on the next frame, after RepositionItems has run, before scrolling
		// and reading SnappedItem.
		yield return null;
		
		levelSelectList.ScrollToItem(0, 0.5f);
		
		UpdateArrows();
		
		if(LoadSaveController.Instance.gameData.storyProgress > 0) {
			adventureStartButton.Text = "Continue";
		}
		else {
			adventureStartButton.Text = "New Game";
		}
	}
	
	int targetScrollItem;
	
	void ScrollToNextItem() {
		targetScrollItem++;
		// Clamps to the last index; with 5 items, pressing right at index 4 keeps it at 4.
		if(targetScrollItem >= levelSelectList.Count -1) {
			targetScrollItem = levelSelectList.Count - 1;
		}
		levelSelectList.ScrollToItem(targetScrollItem, 0.5f);
		UpdateArrows();
	}
	
	void ScrollToPrevItem() {
		targetScrollItem--;
		if(targetScrollItem < 0) {
			targetScrollItem = 0;
		}
		levelSelectList.ScrollToItem(targetScrollItem, 0.5f);
		UpdateArrows();
	}
	
	void UpdateArrows() {
		// With no snapped item both arrows keep their previous visibility.
		if(levelSelectList.SnappedItem != null) {
			leftBtnRenderer.enabled = true;
			rightBtnRenderer.enabled = true;
			
			// check if it's the first item
			if(levelSelectList.SnappedItem.Index <= 0) {
				leftBtnRenderer.enabled = false;
			}
			// check if it's the last item
			if(levelSelectList.SnappedItem.Index >= levelSelectList.Count-1) {
				rightBtnRenderer.enabled = false;
			}
		}
	}
	
	// play level callback
	void PlayLevel(IUIObject control) {
		GameState.Instance.isCrystalOpened = false;
		
		// After the campaign the player picks a difficulty; the panel calls LoadGameNormal or
		// LoadGameHard by name and the level select panel is dismissed.
		if(LoadSaveController.Instance.gameData.finishedCampaign >= 1) {
			gamedifficultyPanel.SetNormalDifficultyBtn(this, "LoadGameNormal");
			gamedifficultyPanel.SetHardDifficultyBtn(this, "LoadGameHard");
			gamedifficultyPanel.panel.BringIn();
			
			levelSelectPanel.Dismiss();
		}
		else {
			LoadGameNormal();
		}
	}
	
	void PlaySelectedLevel() {
		// For now we won't use crystal on adventure mode
		GameState.Instance.isCrystalOpened = false;
		
		UIListItemContainer item = (UIListItemContainer)levelSelectList.SnappedItem;
		
		// ScrollPosition 0 or 1 means the list sits at its start or end, where the first or last
		// item is used instead of the snapped one.
		if(levelSelectList.ScrollPosition == 0) {
			item = (UIListItemContainer)levelSelectList.GetItem(0);
		}
		if(levelSelectList.ScrollPosition == 1) {
			item = (UIListItemContainer)levelSelectList.GetItem(levelSelectList.Count-1);
		}
		
		// kind of ugly but it's the only way...
		GameState.Instance.arcadeMode = false;
		// BroadcastMessage calls LoadLevel on every component of the item and its children that
		// defines it.
		item.BroadcastMessage("LoadLevel");
	}
	
	void LevelSelectLeftPressed(IUIObject control) {
		// The arrow's renderer doubles as its enabled state, so a hidden arrow ignores presses and
		// the first and last items cannot be passed.
		if(leftBtnRenderer.enabled) {
			GameState.Instance.isCrystalOpened = false;
			ScrollToPrevItem();
			scrollLevelAudio.Play();
		}
	}
	
	void LevelSelectRightPressed(IUIObject control) {
		if(rightBtnRenderer.enabled) {
			GameState.Instance.isCrystalOpened = false;
			ScrollToNextItem();
			scrollLevelAudio.Play();
		}
	}
	
	void LoadGameNormal() {
		GameState.Instance.difficulty = GameState.DIFFICULY.NORMAL;
		PlaySelectedLevel();
	}
	
	void LoadGameHard() {
		GameState.Instance.difficulty = GameState.DIFFICULY.HARD;
		PlaySelectedLevel();
	}
	
	void Update () {
		
		if(levelSelectList.SnappedItem != null) {
			// Keeps the arrow step starting from the currently snapped item, even after the list
			// was moved some other way.
			targetScrollItem = levelSelectList.SnappedItem.Index;
		}
		
		UpdateArrows();
	}
}
