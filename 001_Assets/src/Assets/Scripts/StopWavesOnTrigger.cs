/*
 * When the player enters, stops the enemy waves. By default it then deactivates this trigger, so
 * it fires only once.
 */
using UnityEngine;

public class StopWavesOnTrigger : MonoBehaviour {
	public EnemyWaves enemyWaves;
	public bool deactivateTrigger = true;
	void OnTriggerEnter (Collider collider) {
		if(collider.CompareTag("Player")) {
			enemyWaves.StopWaves ();

			if (deactivateTrigger) {
				gameObject.active = false;
			}
		}
	}
}
