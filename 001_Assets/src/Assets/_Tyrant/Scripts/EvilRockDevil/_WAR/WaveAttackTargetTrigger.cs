/*
 * On the player's entry, broadcasts ChangeType(AttackTarget) to enemyPool and its children, then
 * deactivates itself so it fires once.
 */
using UnityEngine;

public class WaveAttackTargetTrigger : MonoBehaviour {
	
public GameObject enemyPool;

void OnTriggerEnter(Collider collider)
{
	if(collider.CompareTag("Player"))
	{
		enemyPool.BroadcastMessage("ChangeType", Enemy.EnemyType.AttackTarget, SendMessageOptions.DontRequireReceiver);
		gameObject.active = false;
	}
}
	
}
