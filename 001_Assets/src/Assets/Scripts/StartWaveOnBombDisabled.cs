using UnityEngine;

/// <summary>
/// On BombDissabled, begins the assigned enemy waves after delay seconds.
/// </summary>
public class StartWaveOnBombDisabled : MonoBehaviour {
	public EnemyWaves enemyWaves;
	public float delay;
	
	void BombDissabled () {
		Invoke ("StartNewWave", delay);
	}
	
	void StartNewWave () {
		enemyWaves.BeginWaves ();
	}
}
