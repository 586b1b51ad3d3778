/*
 * Connects a UI talk button to this object. A press sends StartInteraction to the object's
 * components, unless the menu is open or the object is inactive.
 */
using UnityEngine;
using System.Collections;

public class InteractiveButtonController : MonoBehaviour {

	public UIButton talkButton;

	public bool setArrowTarget = false;
	public Transform arrowTarget;
    
    private GameObject myGameObject;
    private Transform myTransform;
	
	
    void Awake(){
		myGameObject = this.gameObject;
		talkButton.SetValueChangedDelegate(Interact);
	}
	
	public void Interact(IUIObject control){
        if(GlobalPointers.Instance.gameUI.menuController.IsVisible)
			return;
		
		if(myGameObject.active)
			SendMessage("StartInteraction");
	} 
	
	void OnEnable(){
		StartCoroutine("Setup");
	}
	
	IEnumerator Setup(){
		// Registration with the DialogController waits two frames and happens again on every
		// enable.
		yield return null;
		yield return null;
		
		GlobalPointers.Instance.dialogController.RegisterDialogButton(this);
		
		if(setArrowTarget && arrowTarget){
			PlayerPointers.Instance.arrowIndicator.SetTarget(arrowTarget);
		}
	}
}
