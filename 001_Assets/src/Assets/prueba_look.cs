/*
 * Turns this object toward trans, set as the target in Start, by slerping its rotation part of the
 * way each frame.
 */
using UnityEngine;

public class pruebaLook : MonoBehaviour {
	private Transform myTransform;
	public Transform trans;
	
	private bool smoothLookAt;
	
	public float smoothLookAtSpeed;
	
	private Transform smoothLookAtTarget;
	
	public void Awake () {
		myTransform = (GetComponent(typeof(Transform)) as Transform);
	}

	void Start () {
		StartSmoothLookAt(trans);
	}
	
	void Update () {
		if( smoothLookAt ){
            Vector3 lookAtPoint = smoothLookAtTarget.position - myTransform.position;
            lookAtPoint.Normalize();

            // Example: speed 5 at 60 fps covers about 8% of the remaining angle per frame, so
            // turning slows as it nears the target.
            myTransform.rotation  = Quaternion.Slerp( myTransform.rotation,
													Quaternion.LookRotation(lookAtPoint),
													Time.deltaTime * smoothLookAtSpeed );
		}
	}
	
	private void StartSmoothLookAt( Transform target  ){
        smoothLookAt = true;
        smoothLookAtTarget = target;
    }
	
	private void StopMoothLookAt( ){
        smoothLookAt = false;
    }
}
