/*
 * Runs a defend mission: it listens to the enemy waves and, once they end, sends MissionComplete
 * after missionCompleteDelay seconds. Update watches the defended object and schedules
 * MissionFailed when it is destroyed.
 */
using UnityEngine;

public class Defend : MonoBehaviour {
	
	public HitObject objectHealth;
	public EnemyWaves enemyWaves;
	
	/// <summary>
	/// Set once the objective is destroyed, so MissionFailed is scheduled only once.
	/// </summary>
	private bool missionStatus;
	public float missionCompleteDelay = 4;
	
	void Start()
	{
		enemyWaves.RegisterObjectListener(gameObject);
	}
	
	void Update () 
	{
		if(!missionStatus && objectHealth && objectHealth.IsDestroyed)
		{
			Invoke("MissionFailed", missionCompleteDelay);
			missionStatus = true;
		}
	}
	
	private void EnemyWavesEnd()
	{
		Invoke("MessageMissionComplete", missionCompleteDelay);
	}
	
	private void MissionFailed()
	{
		CancelInvoke();
	}
	
	
	[ContextMenu ("Mission Complete")]
	private void MessageMissionComplete()
	{
		CancelInvoke();
		SendMessage("MissionComplete", SendMessageOptions.DontRequireReceiver);
	}
}
