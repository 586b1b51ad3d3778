/*
 * After waiting two frames, points the follow arrow at startingTarget if one is set and listens on
 * the boss Health; the boss's Die message then sends GiveReward.
 */
using UnityEngine;
using System.Collections;

public class CazaRecompensa : MonoBehaviour {

	public Transform startingTarget;
	public Health healthBoss;
	public FollowArrow followArrow;
	public EnemyWaves waves;
	
	IEnumerator Start () {
		yield return null;
		
		yield return null;
		
		if(startingTarget)
		{
			followArrow.SetTarget(startingTarget);
		}
		healthBoss.RegisterObjectListener(gameObject);
	}
	
	private void Die()
	{
		SendMessage("GiveReward", SendMessageOptions.DontRequireReceiver);
	}
}
