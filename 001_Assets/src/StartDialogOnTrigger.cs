/*
 * Launches the dialog when a Player-tagged collider enters. With disableTrigger set, the object
 * then deactivates, so it fires only once.
 */
using UnityEngine;

public class StartDialogOnTrigger : MonoBehaviour {
	
	public Dialog dialogToLaunch;
	public bool disableTrigger;
	
	void OnTriggerEnter(Collider collider){
		if(collider.CompareTag("Player")){
			dialogToLaunch.LaunchDialog();
			
			if(disableTrigger)
				gameObject.active = false;
		}
	}

}
