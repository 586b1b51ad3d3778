/*
 * When the dialog ends, rescues hostages and repoints the player's arrow. It points to the fixed
 * target if one is set. With randomTarget, it marks the hostage entry for this Dialog's actor as
 * rescued, then points to the first unrescued entry in array order, replacing any fixed target.
 */
using UnityEngine;

public class HostageOnDialogEnd : MonoBehaviour {

	public RescueHostages rescueHostages;
	public Transform target;
	public bool randomTarget = false;
	
	private Dialog dialog;
	
	void Awake () {
		
		dialog = GetComponent<Dialog>();
		
	}

	void DialogOver(){
		rescueHostages.Rescue();
		if(target){
			PlayerPointers.Instance.arrowIndicator.SetTarget(target);
		}
		
		if(randomTarget){
			//mark hostage as saved and acquire new target
			if(rescueHostages.hostageTarget.Length > 0){
				for(int i = 0; i < rescueHostages.hostageTarget.Length; i ++){
					if(rescueHostages.hostageTarget[ i ].target == dialog.actor){
						rescueHostages.hostageTarget[ i ].WasRescued = true;
						break;
					}
				}
				
				// If every hostage is already rescued, the arrow keeps its last target.
				for(int i = 0; i < rescueHostages.hostageTarget.Length; i ++){
					if(!rescueHostages.hostageTarget[ i ].WasRescued){
						PlayerPointers.Instance.arrowIndicator.SetTarget(rescueHostages.hostageTarget[ i ].target);
						break;
					}
				}
			}
		}
	}
}
