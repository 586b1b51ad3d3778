/*
 * On StateSetup, points the player's arrow indicator at target.
 */
using UnityEngine;

public class SetArrowTargetOnLevelStateSetup : MonoBehaviour {
	public Transform target;

	void StateSetup () {
		PlayerPointers.Instance.arrowIndicator.SetTarget(target);
	}
}
