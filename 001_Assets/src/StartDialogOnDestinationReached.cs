/*
 * Launches the dialog when this object receives ActorStoped.
 */
using UnityEngine;

public class StartDialogOnDestinationReached : MonoBehaviour {
	
	public Dialog dialogToLaunch;
	
	public void ActorStoped(){
		dialogToLaunch.LaunchDialog();
	}
}
