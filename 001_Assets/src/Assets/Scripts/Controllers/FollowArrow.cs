using UnityEngine;

///<summary>
///The guide arrow at the player: shown and turned toward the objective given by SetTarget, hidden by StopTracking or when the target is gone.
///</summary>
public class FollowArrow : MonoBehaviour {
	
	private Transform target;
	
	public void SetTarget(Transform newTarget) {
		target = newTarget;
		gameObject.SetActiveRecursively(true);
	}
	
	public void StopTracking() {
		target = null;
		gameObject.SetActiveRecursively(false);
	}
	
	void Update() {
		if(!target) {
			StopTracking();
			return;
		}
		
		Vector3 lookPoint = new Vector3(target.position.x, transform.position.y, target.position.z);
		if(lookPoint != transform.position) {
			transform.LookAt(lookPoint);
		}
	}
}
