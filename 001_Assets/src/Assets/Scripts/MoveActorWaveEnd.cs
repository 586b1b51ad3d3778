using UnityEngine;

/// <summary>
/// After EnemyWavesEnd and a delay, takes the actor out of cinema mode and moves it to destination,
/// passing the listener.
/// </summary>
public class MoveActorWaveEnd : MonoBehaviour {
	public Actor actor;
	public Transform destination;
	public GameObject destinationReachedObjectListener;
	public float delay;

	void EnemyWavesEnd() {
		Invoke ("MoveActor", delay);
	}

	void MoveActor () {
		actor.cinemaMode = false;
		actor.MoveToDestination (destination.position, destinationReachedObjectListener);
	}
}
