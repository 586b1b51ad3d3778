/*
 * Awake applies startActive to objectToToggle's hierarchy. A player entering the trigger schedules
 * Toggle after delay seconds. Toggle flips the state, or forces toggleState, and re-activates the
 * root when toggleRoot is false. With deactivateTrigger on, it then disables this trigger object.
 */
using UnityEngine;

public class ToggleOnTrigger : MonoBehaviour {

	public GameObject objectToToggle;
	public bool startActive;
	public bool toggleRoot;
	public bool setToggleState;
	public bool toggleState;
	public float delay;
	private bool state;
	private Transform objectTransform;
	public bool deactivateTrigger = true;

	void Awake () {		
		objectTransform = objectToToggle.GetComponent<Transform>();
		RecursiveDeepActivation.SetActivateRecursivelyDeep(objectTransform, startActive);

		if (!toggleRoot) objectToToggle.active = true;

		
		state = startActive;
	}

	void OnTriggerEnter (Collider collider) {
		if(collider.CompareTag("Player")) {
			// The trigger stays active until Toggle runs, so each player entry before then queues
			// another Toggle. In flip mode, two quick entries cancel out.
			Invoke ("Toggle", delay);
		}
	}

	void Toggle () {
		if (setToggleState) state = toggleState;
		else state = !state;
		RecursiveDeepActivation.SetActivateRecursivelyDeep(objectTransform, state);
		if (!toggleRoot) objectToToggle.active = true;

		if (deactivateTrigger) gameObject.active = false;
	}
}
