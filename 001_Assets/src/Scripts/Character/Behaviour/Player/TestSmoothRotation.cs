using UnityEngine;

public class TestSmoothRotation : MonoBehaviour {

	public float desiredAngle;
	public float smoothTime;
	
	private float angleSpeed;
	
	/// <summary>
	/// LateUpdate runs after animation. angleSpeed carries the damping velocity between frames, and
	/// wraparound is handled for the y angle.
	/// </summary>
	void LateUpdate() {
		Vector3 eulerAngles = transform.localEulerAngles;
		eulerAngles.y = Mathf.SmoothDampAngle( eulerAngles.y, desiredAngle, ref angleSpeed, smoothTime );
		transform.localEulerAngles = eulerAngles;
	}
}
