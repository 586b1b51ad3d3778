/*
 * Awake applies startActive to objectToToggle's hierarchy through RecursiveDeepActivation. Each
 * DialogOver message flips the stored state, or forces toggleState when setToggleState is on, and
 * applies it again. With toggleRoot false, the root is re-activated after each change.
 */
using UnityEngine;

public class ToggleOnDialogEnd : MonoBehaviour {
	
	public GameObject objectToToggle;
	public bool startActive;
	public bool toggleRoot;
	public bool setToggleState;
	public bool toggleState;
	private bool state;
	private Transform objectTransform;
	
	void Awake () {		
		objectTransform = objectToToggle.GetComponent<Transform>();
		RecursiveDeepActivation.SetActivateRecursivelyDeep(objectTransform, startActive);
		if (!toggleRoot) objectToToggle.active = true;


		
		state = startActive;
	}
	
	void DialogOver() {
		if (setToggleState) state = toggleState;
		else state = !state;
		RecursiveDeepActivation.SetActivateRecursivelyDeep(objectTransform, state);
		if (!toggleRoot) objectToToggle.active = true;
	}
}
