/*
 * Starts a dialog when the interaction button is pressed, and can hide the button for good.
 */
using UnityEngine;

public class StartDialogOnInteraction : MonoBehaviour {
	
	public Dialog dialogToLaunch;
	public GameObject buttonObject;
	public bool dissableInteractionButton = true;
	
	public void StartInteraction(){
        if(dissableInteractionButton && buttonObject){
           buttonObject.SetActiveRecursively(false);
        }
		
		if(dialogToLaunch){
			dialogToLaunch.LaunchDialog();
			// Registering after the launch lets Dialog.DialogOver call back here, which restores
			// the button when it is not meant to stay hidden.
			dialogToLaunch.SetInteractiveButton(this);
		}
    }
	
	//Used by the dialog controller
	public void DialogOver(){
		if(!dissableInteractionButton && buttonObject){
           buttonObject.SetActiveRecursively(true);
        }
	}
}
