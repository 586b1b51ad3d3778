/*
 * Begins the enemy waves when the dialog on this object ends.
 */
using UnityEngine;

public class StartWaveOnDialogEnd : MonoBehaviour {
	public EnemyWaves wave;
	
	void DialogOver(){
		wave.BeginWaves();
	}
}
