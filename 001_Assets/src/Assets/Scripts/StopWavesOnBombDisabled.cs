/*
 * On BombDissabled, stops the assigned enemy waves immediately.
 */
using UnityEngine;

public class StopWavesOnBombDisabled : MonoBehaviour {
	public EnemyWaves enemyWaves;
	
	void BombDissabled () {
		enemyWaves.StopWaves ();
	}
}
