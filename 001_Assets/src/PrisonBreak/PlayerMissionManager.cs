/*
 * Keeps one mission manager that survives scene loads and sorts Mission objects under two child
 * holders. Instance returns the last constructed manager, or creates an object carrying the
 * component on first use. AddMission reparents a mission under the current holder. CompleteMission
 * moves it to the completed holder only when it is currentMission. CurrentMissionCompleted tells
 * the current mission it is complete and clears the field.
 */
using UnityEngine;

public class PlayerMissionManager : MonoBehaviour {
	
	public Mission currentMission;
	public Transform currentMissionsParent;
	public Transform completedMissionParent;
	
	private static PlayerMissionManager instance;
	
	/// <summary>
	/// Sets the static reference as soon as Unity constructs the component, which Awake relies on
	/// when it parents the holders under instance.transform.
	/// </summary>
	public PlayerMissionManager()
	{
		instance = this;
	}

	void Awake () 
	{
		DontDestroyOnLoad(gameObject);
		GameObject tempCompletedMissionGameObject = new GameObject("CompletedMissions");
		GameObject tempCurrentMissionGameObject = new GameObject("CurrentMissions");
		
		completedMissionParent = tempCompletedMissionGameObject.transform;
		currentMissionsParent = tempCurrentMissionGameObject.transform;
		completedMissionParent.parent = instance.transform;
		currentMissionsParent.parent = instance.transform;
	}
	
	public static PlayerMissionManager Instance
	{
		get
		{
			if(instance == null)
			{
				//Not found, get from the game
				Debug.Log ("no PlayerMissionManager object found, creating one");
				instance = (new GameObject("PlayerMissionManager")).AddComponent<PlayerMissionManager>();
			}
			return instance;
		}
	}
	
	/// <summary>
	/// Cleared on quit so Instance stops handing out this object.
	/// </summary>
	public void OnApplicationQuit()
	{
		instance = null;
	}
	
	////////////////////////////////////////////////////////////////////
	/////////////////////////// METHODS ////////////////////////////////
	////////////////////////////////////////////////////////////////////
	
	public void AddMission(Mission mission)
	{
		mission.transform.parent = currentMissionsParent;
	}
	
	/// <summary>
	/// Private and called nowhere in this class, so it is reached by name through Unity messaging.
	/// </summary>
	private void CompleteMission (Mission mission)
	{	
		//currently calling complete mission everywhere - make sure it's a mission on the list
		if(mission == currentMission && completedMissionParent)
		{
			mission.transform.parent = completedMissionParent;
		}
	}
	
	public void CurrentMissionCompleted()
	{
		if(currentMission)
		{
			currentMission.MissionComplete();
			currentMission = null;
		}
	}
	
	public void CurrentMissionFailed()
	{
	}
}
