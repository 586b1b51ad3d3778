/*
 * Starts the bomb's timer whenever a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class StartBombTimerOnTriggerEnter : MonoBehaviour {
	public Bomb bomb;
	void OnTriggerEnter (Collider collider) {
		if (collider.CompareTag("Player")) {
			bomb.StartTimer();
		}
	}
}
