/*
 * Launches the dialog delay seconds after EnemyWavesEnd. Invoke counts scaled game time.
 */
using UnityEngine;

public class StartDialogOnWaveDone : MonoBehaviour {
	
	public Dialog dialogToLaunch;
	public float delay;
	
	public void EnemyWavesEnd () {
		Invoke("StartAutoDialog", delay);
	}
	
	void StartAutoDialog(){
		dialogToLaunch.LaunchDialog();
	}

}
