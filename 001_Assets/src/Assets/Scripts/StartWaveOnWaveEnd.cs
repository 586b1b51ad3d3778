using UnityEngine;

/// <summary>
/// On EnemyWavesEnd, begins the assigned enemy waves after delay seconds.
/// </summary>
public class StartWaveOnWaveEnd : MonoBehaviour {
	public EnemyWaves enemyWaves;
	public float delay;

	void EnemyWavesEnd () {
		Invoke ("StartNewWave", delay);
	}

	void StartNewWave () {
		enemyWaves.BeginWaves ();
	}

}
