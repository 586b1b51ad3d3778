using UnityEngine;

public class Mission : MonoBehaviour {
	
	/// <summary>
	/// Unity serializes enum fields by number, so existing values must keep their numbers.
	/// </summary>
	public enum MISION_TYPE
	{
		Normal = 0,
		Survival = 1,
		DefendObjective = 2,
		KillObjective = 3,
		ClearLevel = 4,
		MiniGame = 5,
		Story = 6,
		Bounty = 7,
	}

	public TextAsset missionNameFile;
	public TextAsset missionDescriptionFile;
	public TextAsset missionCompleteTextFile;
	
	public string missionName = "mission name";
	public string description = "mission description";
	public string missionCompleteText = "mission complete text";
	
	//time limit
	public float time;
	
	//rewards
	public int rewardMoney;
	public int rewardMoneyRepeat;
	public bool mainMission;
	/// <summary>
	/// Text assets, when assigned, override the strings set in the inspector.
	/// </summary>
	void Awake()
	{
		//set string values similar to how they are done with the enemies
		if(missionNameFile)
			missionName = missionNameFile.text;
		
		if(missionDescriptionFile)
			description = missionDescriptionFile.text;
		
		if(missionCompleteTextFile)
			missionCompleteText = missionCompleteTextFile.text;
	}
	
	public void AcceptMission() 
	{
		// Reaches MissionStarted on this object and on all of its children.
		BroadcastMessage("MissionStarted", SendMessageOptions.DontRequireReceiver);
	}
	
	public void MissionComplete()
	{
		// Passes completion on to a CompleteMission receiver on this same object.
		SendMessage("CompleteMission", SendMessageOptions.DontRequireReceiver);
	}
	
	// Sent by the objectives on this object: mission-complete window with the reward (LevelStateController, TrainLouisComplete)
	void GiveReward()
	{
		GlobalPointers.Instance.levelStateController.BroadcastMessage("ShowMissionCompleteMenu", SendMessageOptions.DontRequireReceiver);
	}
	
}
