/*
 * Awake applies startActive to objectToToggle's hierarchy through RecursiveDeepActivation. Each
 * EnemyWavesEnd message schedules Toggle after delay seconds. Toggle flips the stored state, or
 * forces toggleState when setToggleState is on, and applies it. With toggleRoot false, the root is
 * re-activated after each change.
 */
using UnityEngine;

public class ToggleOnWavesEnd : MonoBehaviour {
	
	public GameObject objectToToggle;
	public bool startActive;
	public bool toggleRoot = true;
	public bool setToggleState;
	public bool toggleState;
	public float delay;
	private bool state;
	private Transform objectTransform;
	
	void Awake () {		
		objectTransform = objectToToggle.GetComponent<Transform>();
		RecursiveDeepActivation.SetActivateRecursivelyDeep(objectTransform, startActive);

		if (!toggleRoot) objectToToggle.active = true;
		

		
		state = startActive;
	}
	
	void EnemyWavesEnd() {
		Invoke ("Toggle", delay);
	}
	
	void Toggle () {
		if (setToggleState) state = toggleState;
		else state = !state;
		RecursiveDeepActivation.SetActivateRecursivelyDeep(objectTransform, state);
		if (!toggleRoot) objectToToggle.active = true;
	}
}
