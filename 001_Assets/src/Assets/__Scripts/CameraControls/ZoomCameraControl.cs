/*
 * Sets the camera distance from pinch gestures and stores it in GameState.currentZoomFactor, which
 * Awake reads back on the next load. Each frame, unless a dialog, cinema mode or menu is active,
 * Update reads two touches while neither on-screen joystick is held. A pinch large enough to pass
 * the threshold changes zoomFactor. SetCameraZoom clamps that value and applies it by placing this
 * transform and both of CameraAngleManager's reference transforms along their own backward axes.
 * Tilt input from touches and from the CameraTilt axis is added to tilt.
 */
using UnityEngine;

public class ZoomCameraControl : MonoBehaviour {
	
	public Transform target;
	public CameraAngleManager angleManager;
	private Transform myTransform;
	private float zoomFactor;
	public float zoomRate = 1.0f;
	public float maxDistance = 15.0f;
	public float minDistance = 5.0f;
	public float maxDistanceTop = 15.0f;
	public float minDistanceTop = 10.0f;
	
	public float tiltRate = 1.0f;
	private float minTilt = 25f;
	private float maxTilt = 76.0f;
	private float tilt = 43.0f;
	
	public float smoothTransitionTime = 0.5f;
	private float scrollGestureTreshhold = 0.50f;

	
	void Awake()
	{
		myTransform = GetComponent<Transform>();
		// The stored zoom is clamped to the regular range, so a value of 20 with maxDistance 15
		// starts at 15.
		zoomFactor = GameState.currentZoomFactor;
		if (zoomFactor > maxDistance)
			zoomFactor = maxDistance;
		else if (zoomFactor < minDistance)
			zoomFactor = minDistance;
		
		ResetCamera();
		tilt = myTransform.rotation.eulerAngles.x;
	}
	
	public void ResetCamera()
	{
		// Each transform is placed zoomFactor units behind its own forward axis; with zoomFactor
		// 10 and forward (0,0,1), localPosition becomes (0,0,-10).
		angleManager.topCameraReferenceTransform.localPosition = angleManager.topCameraReferenceTransform.forward * -zoomFactor;
		angleManager.regularCameraReferenceTransform.localPosition = angleManager.regularCameraReferenceTransform.forward * -zoomFactor;
		myTransform.localPosition = myTransform.forward * -zoomFactor;
	}
	// Update is called once per frame
	void Update () {
		// All camera input is ignored while any of these overlays or modes is active.
		if (GlobalPointers.Instance.dialogController.IsVisible || PlayerPointers.Instance.characterPointers.actor.cinemaMode || GlobalPointers.Instance.gameUI.menuController.IsVisible)
			return;
		
		float zoomDelta = 0f;
		float tiltDelta = 0f;	
		
		bool zoomTouched = false;	
		bool tiltTouched = false;

		
		// Two touches count as a camera gesture only while neither joystick is pressed, so
		// steering with a joystick plus another finger does not zoom.
		if (Input.touchCount == 2 && GlobalPointers.Instance.playerHUD.moveJoystick.JoystickPressed == false && GlobalPointers.Instance.playerHUD.fireJoystick.JoystickPressed == false ) {
			
			// Store both touches.
			Touch touchZero = Input.touches[0];
			Touch touchOne = Input.touches[1];
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			// Spreading the fingers gives a positive delta: a previous distance of 100 px and a
			// current one of 120 px give 20.
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			zoomDelta = touchDeltaMag - prevTouchDeltaMag;
			
			Vector2 difference = GetTwoFingerGestureDifference();
			float newDiff = difference.magnitude;
			// Zoom applies only when the two fingers' frame movements differ by more than 20 px,
			// so fingers dragging together in parallel do not zoom.
			if (newDiff > 20) 
			{
				zoomTouched = true;
			} 
			
			
			// A non-zero direction means the gesture was read as a tilt, and its vertical part
			// becomes the tilt delta.
			Vector2 tiltDirection = TwoFingerGestureDirection();
			if (tiltDirection != Vector2.zero)
			{
				tiltDelta = tiltDirection.y;
				tiltTouched = true;
			}
		}	
		
		// Keyboard or controller tilt adds on top of the touch tilt.
		tiltDelta = tiltDelta + Input.GetAxis("CameraTilt");
		
		tilt = tilt + tiltDelta * tiltRate * Time.deltaTime;
		if (tiltDelta != 0)
			tiltTouched = true;

		//if zoomed.
		if (zoomTouched ) 
		{
				SetCameraZoom(zoomDelta);
		}
	}		
	
	void SetCameraZoom(float delta) {
		if(delta == 0)
		{
			return;
		}
		
		// The sign makes spreading bring the camera closer: a delta of 20 with zoomRate 1 and a
		// frame time of 0.02 s lowers zoomFactor by 0.4 before clamping.
		zoomFactor = zoomFactor + -delta * zoomRate * Time.deltaTime;
		if (zoomFactor > maxDistance)
			zoomFactor = maxDistance;
		else if (zoomFactor < minDistance)
			zoomFactor = minDistance;
		
		// Storing the value lets the next Awake restore this distance.
		GameState.currentZoomFactor = zoomFactor;
		
		angleManager.topCameraReferenceTransform.localPosition = angleManager.topCameraReferenceTransform.forward * -zoomFactor;
		angleManager.regularCameraReferenceTransform.localPosition = angleManager.regularCameraReferenceTransform.forward * -zoomFactor;
		myTransform.localPosition = myTransform.forward * -zoomFactor;
	}
	
	/// <summary>
	/// The camera orbits target at distance zoomFactor, pitched by tiltAngle around the x axis.
	/// </summary>
	void TiltCamera(float tiltAngle) {
		Quaternion rotation = Quaternion.Euler(tiltAngle, 0, 0);
		Vector3 position = rotation * new Vector3(0.0f, 0.0f, -zoomFactor) + target.position;
		
		myTransform.rotation = rotation;
		myTransform.position = position;
	}
	
	/// <summary>
	/// The angle is wrapped by at most one turn and then clamped; -370 becomes -10, which is then
	/// clamped into [min, max].
	/// </summary>
	float ClampAngle(float angle, float min, float max) {
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
	
	/// <summary>
	/// Returns the first finger's normalized movement unless both components of the finger
	/// difference are at least 0.5. Negative components also pass, so (-5, 30) counts as a scroll.
	/// </summary>
	Vector2 TwoFingerGestureDirection() {
		Vector2 difference = GetTwoFingerGestureDifference();
		if (difference.x < scrollGestureTreshhold || difference.y < scrollGestureTreshhold) {
			return Input.touches[0].deltaPosition.normalized;		
		} 
		return Vector2.zero;
	}
	
	/// <summary>
	/// Callers must have checked for two touches, since both touch indices are read.
	/// </summary>
	Vector2 GetTwoFingerGestureDifference() {
		return Input.touches[0].deltaPosition - Input.touches[1].deltaPosition;
	}
}
