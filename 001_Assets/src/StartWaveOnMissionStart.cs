/*
 * Begins the enemy waves on receiving MissionStarted.
 */
using UnityEngine;

public class StartWaveOnMissionStart : MonoBehaviour {
	public EnemyWaves wave;
	
	void MissionStarted(){
		wave.BeginWaves();
	}
}
