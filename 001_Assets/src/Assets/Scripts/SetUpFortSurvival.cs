/*
 * On MissionStarted, makes the fort doors breakable and non-kinematic. It waits one frame in a
 * coroutine, then triggers the explosion.
 */
using UnityEngine;
using System.Collections;

public class SetUpFortSurvival : MonoBehaviour {
	public MultiDoorController fortDoors;
	public MultiExplosion explosion;

	void MissionStarted () {
		StartCoroutine("SetupFortSurvival");
	}

	IEnumerator SetupFortSurvival() {
		fortDoors.SetBreakable();
		yield return null;
		explosion.Explode();
	}
}
