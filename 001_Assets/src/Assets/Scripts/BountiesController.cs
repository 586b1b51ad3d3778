/*
 * Builds the bounty list from the bounties array. LoadBounties marks each entry unlocked from the
 * saved flag at its bountyID index, instantiates a list item for each unlocked one, and pays a
 * completed bounty's reward once, using a PlayerPrefs key per level name and bounty index.
 * UnlockAllBounties sets every saved flag and lists all entries without paying rewards. PlayBounty
 * starts the selected item at normal difficulty.
 */
using UnityEngine;

[System.Serializable]
public class BountyParams {
	public bool unlocked;
	
	public BOUNTY_ID bountyID;
	public BOUNTY_RANK rank;
	
	public string bountyName;
	
	public int rewardAmount;
	
	public string levelName;
	public int bountyIndex;
}

public class BountiesController : MonoBehaviour {
	
	public BountyParams[] bounties;
	
	public GameObject bountyItemPrefab;
	
	public UIScrollList bountiesList;
	public UIButton playBountyButton;
	
	public AudioSource selectSoundFX;
	
	int unlockedBountyCount = 0;
	public int UnlockedBountyCount {
		get {
			return unlockedBountyCount;
		}
	}
	
	public void LoadBounties() {
		// Count and list are reset so repeated calls rebuild rather than append.
		unlockedBountyCount = 0;
		
		bountiesList.ClearList(true);
		
		for(int i = 0; i < bounties.Length; i++) {
				
				// bountyID is cast to an index into the saved flags, so each ID must fall within
				// bountiesUnlocked.
				if(LoadSaveController.Instance.gameData.bountiesUnlocked[(int)bounties[i].bountyID] == 1) {
					bounties[i].unlocked = true;
				}
				else {
					bounties[i].unlocked = false;
				}
				
				if(bounties[i].unlocked) {
					GameObject bountyItemObj = (GameObject)GameObject.Instantiate(bountyItemPrefab);
					bountyItemObj.name += "_"+i;
					
					BountyLevelItem container = bountyItemObj.GetComponent<BountyLevelItem>();
					container.RefreshValues(bounties[i]);
					container.listItem.soundOnClick = selectSoundFX;
					
					bountiesList.AddItem(bountyItemObj);
					
					unlockedBountyCount++;
					
					// Selects the first row only when array entry 0 is unlocked; if it is locked,
					// nothing is selected here.
					if(i == 0) {
						bountiesList.SelectedItem = bountiesList.GetItem(0);
					}
					
					// if the container is completed, check if we already rewarded the player
					if(container.IsCompleted) {
						// A key such as Bounty_RewardGiven_Town_2, for level Town and index 2,
						// stays 1 after the first payout, so the reward is added once across
						// loads.
						int rewardGiven = PlayerPrefs.GetInt("Bounty_RewardGiven_"+container.bountyParams.levelName+"_"+container.bountyParams.bountyIndex, 0);
						if(rewardGiven == 0) {
							LoadSaveController.Instance.gameData.money += container.bountyParams.rewardAmount;
							LoadSaveController.Instance.SaveMoney();
							PlayerPrefs.SetInt("Bounty_RewardGiven_"+container.bountyParams.levelName+"_"+container.bountyParams.bountyIndex, 1);
						}
					}
				}
		}
	}
	
	public void UnlockAllBounties() {
		unlockedBountyCount = 0;
		
		bountiesList.ClearList(true);
		
		for(int i = 0; i < bounties.Length; i++) {
				
				LoadSaveController.Instance.gameData.bountiesUnlocked[(int)bounties[i].bountyID] = 1;
				bounties[i].unlocked = true;
				
				if(bounties[i].unlocked) {
					GameObject bountyItemObj = (GameObject)GameObject.Instantiate(bountyItemPrefab);
					bountyItemObj.name += "_"+i;
					
					BountyLevelItem container = bountyItemObj.GetComponent<BountyLevelItem>();
					container.RefreshValues(bounties[i]);
					container.listItem.soundOnClick = selectSoundFX;
					
					bountiesList.AddItem(bountyItemObj);
					
					unlockedBountyCount++;
					
					if(i == 0) {
						bountiesList.SelectedItem = bountiesList.GetItem(0);
					}
				}
		}
	}
	
	void PlayBounty() {
		GameState.Instance.isCrystalOpened = false;
		GameState.Instance.difficulty = GameState.DIFFICULY.NORMAL;

		// Requires a selected item; the list's selection decides which bounty starts.
		BountyLevelItem item = bountiesList.SelectedItem.gameObject.GetComponent<BountyLevelItem>();
		
		item.StartBounty();
	}

	void Update () {
		
	}
	
	void ItemSelected() {
		GameState.Instance.isCrystalOpened = false;
	}
}
