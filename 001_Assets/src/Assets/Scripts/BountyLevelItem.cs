using UnityEngine;

///<summary>
///An entry of the bounty list (the prefab BountiesController instantiates): shows a bounty and starts it.
///</summary>
public class BountyLevelItem : MonoBehaviour
{
	public BountyParams bountyParams;
	public UIListItemContainer listItem;

	public SpriteText bountyNameLabel;
	public SpriteText rewardLabel;

	// Completed once a best time was saved for it (LevelStateController.ShowMissionCompleteMenu)
	public bool IsCompleted
	{
		get { return PlayerPrefs.GetFloat("Bounty_" + bountyParams.levelName + "_" + bountyParams.bountyIndex, 0) > 0; }
	}

	public void RefreshValues(BountyParams bounty)
	{
		bountyParams = bounty;

		if(bountyNameLabel)
			bountyNameLabel.Text = bountyParams.bountyName;

		if(rewardLabel)
			rewardLabel.Text = "$" + bountyParams.rewardAmount;
	}

	public void StartBounty()
	{
		LevelState.Instance.currentLevelMission = Mission.MISION_TYPE.Bounty;
		LevelState.Instance.nextLevelMission = Mission.MISION_TYPE.Bounty;
		LevelState.Instance.currentLevelBountyIndex = bountyParams.bountyIndex;
		LevelState.Instance.nextLevelBountyIndex = bountyParams.bountyIndex;
		LevelState.Instance.firstLevel = false;

		GameState.Instance.arcadeMode = true;
		GameState.Instance.gameMode = GameState.GAME_MODE.BOUNTY;

		LevelLoader.Instance.LoadLevel(bountyParams.levelName);
	}
}
