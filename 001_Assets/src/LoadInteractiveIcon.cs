/*
 * Spawns the icon prefab as a child placed exactly at this object's origin, with the same
 * orientation.
 */
using UnityEngine;

public class LoadInteractiveIcon : MonoBehaviour {
	
	public GameObject interactiveIcon;
	
	// Use this for initialization
	void Awake () {
		GameObject obj = (GameObject)Instantiate(interactiveIcon, Vector3.zero, Quaternion.identity);
		Transform t = obj.GetComponent<Transform>();
		t.parent = transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
	}
}
