/*
 * When the player enters, begins enemyWaves and, if asked, stops another wave set. By default it
 * then deactivates this trigger object, so it fires only once.
 */
using UnityEngine;

public class StartWavesOnTrigger : MonoBehaviour {

	public EnemyWaves enemyWaves;
	public bool stopWavesOnTrigger;
	public EnemyWaves wavesToStop;

	public bool deactivateTrigger = true;

	void OnTriggerEnter (Collider collider) {
		if(collider.CompareTag("Player")) {
			enemyWaves.BeginWaves();

			if (stopWavesOnTrigger && wavesToStop) wavesToStop.StopWaves();

			if (deactivateTrigger) {
				gameObject.active = false;
			}
		}
	}
	
}
