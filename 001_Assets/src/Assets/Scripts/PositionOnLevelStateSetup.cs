/*
 * On the StateSetup message, copies this object's world position and rotation onto
 * transformToPosition.
 */
using UnityEngine;

public class PositionOnLevelStateSetup : MonoBehaviour {
	public Transform transformToPosition;
	private Transform myTransform;

	void Awake () {
		myTransform = GetComponent<Transform>();
	}

	void StateSetup () {
		transformToPosition.position = myTransform.position;
		transformToPosition.rotation = myTransform.rotation;
	}
}
