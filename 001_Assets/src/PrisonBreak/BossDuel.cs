/*
 * Waits for the watched boss Health to report death, then after missionCompletDelay seconds sends
 * GiveReward to this object's components; MissionStarted tells the boss object to start attacking.
 */
using UnityEngine;

public class BossDuel : MonoBehaviour {

	public Health bossHealth;
	public float missionCompletDelay = 4;
	
	void Start () {
		bossHealth.RegisterObjectListener(gameObject);
	}
	
	private void Die()
	{
		Invoke("MessageMissionComplete", missionCompletDelay);
	}
	
	[ContextMenu ("Mission Complete")]
	private void MessageMissionComplete()
	{
		SendMessage("GiveReward", SendMessageOptions.DontRequireReceiver);
	}
	
	private void MissionStarted()
	{
		bossHealth.transform.SendMessage("StartAttack", SendMessageOptions.DontRequireReceiver);
	}
}
