/*
 * Begins the enemy waves delay seconds after this object receives ActorStoped.
 */
using UnityEngine;

public class StartWaveOnActorDestinationReached : MonoBehaviour {
	
	public EnemyWaves wave;
	public float delay;
	
	void ActorStoped(){
		Invoke("BeginWaveSpawning", delay);
    }

	void BeginWaveSpawning(){
		wave.BeginWaves();
	}
}
