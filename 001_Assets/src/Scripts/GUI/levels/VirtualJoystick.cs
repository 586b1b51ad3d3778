/*
 * Each frame polls touches when any exist, otherwise the mouse. While idle, a touch beginning or a
 * left click inside touchArea becomes the stick centre. While pressed, only that finger or the
 * held button moves the stick, and losing it resets the outputs that callers read through the
 * three properties.
 */
using UnityEngine;

///<summary>
///On screen touch stick (movement and fire). A touch that begins inside touchArea (screen fractions) grabs the stick,
///the drag from that point gives the normalized direction and a magnitude of 0..1 (1 at radius, a fraction of the screen height).
///Without touches the mouse stands in for one finger.
///</summary>
public class VirtualJoystick : MonoBehaviour {
	
	/// <summary>
	/// In 0..1 screen fractions from the bottom-left, as Unity screen coordinates run. The default
	/// is the lower-left quarter.
	/// </summary>
	public Rect touchArea = new Rect(0f, 0f, 0.5f, 0.5f);
	/// <summary>
	/// A fraction of Screen.height. For example, 0.1 on a 1080 px screen is 108 px, so a 54 px drag
	/// gives magnitude 0.5.
	/// </summary>
	public float radius = 0.1f;
	
	private Vector2 joystickDirection = Vector2.zero;
	private float joystickMagnitude = 0f;
	private bool joystickPressed = false;
	
	private int fingerId = -1;
	/// <summary>
	/// A mouse grab matches no touch in UpdateTouches, so the first frame with touches releases it.
	/// </summary>
	private bool mousePressed = false;
	/// <summary>
	/// Stick centre, fixed for the whole press.
	/// </summary>
	private Vector2 pressPosition;
	
	public Vector2 JoystickDirection {
		get { return joystickDirection; }
	}
	
	public float JoystickMagnitude {
		get { return joystickMagnitude; }
	}
	
	public bool JoystickPressed {
		get { return joystickPressed; }
	}
	
	void Update() {
		if(Input.touchCount > 0) {
			UpdateTouches();
		} else {
			UpdateMouse();
		}
	}
	
	void UpdateTouches() {
		Touch[] touches = Input.touches;
		
		if(joystickPressed) {
			bool fingerFound = false;
			
			for(int i = 0; i < touches.Length; i++) {
				if(!mousePressed && touches[i].fingerId == fingerId) {
					fingerFound = true;
					
					if(touches[i].phase == TouchPhase.Ended || touches[i].phase == TouchPhase.Canceled) {
						ResetJoystick();
					} else {
						SetStickPosition(touches[i].position);
					}
					break;
				}
			}
			
			// The tracked finger is gone from Input.touches, so the stick is released rather than
			// left stuck.
			if(!fingerFound) {
				ResetJoystick();
			}
			return;
		}
		
		for(int i = 0; i < touches.Length; i++) {
			// Only a touch in its Began phase can grab, so a finger sliding in from elsewhere is
			// ignored. The first match wins.
			if(touches[i].phase == TouchPhase.Began && InTouchArea(touches[i].position)) {
				fingerId = touches[i].fingerId;
				Press(touches[i].position);
				break;
			}
		}
	}
	
	void UpdateMouse() {
		Vector2 mousePosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		
		if(joystickPressed) {
			// A stick held by a finger has mousePressed false, so it resets once the touches are
			// gone.
			if(mousePressed && Input.GetMouseButton(0)) {
				SetStickPosition(mousePosition);
			} else {
				ResetJoystick();
			}
			return;
		}
		
		if(Input.GetMouseButtonDown(0) && InTouchArea(mousePosition)) {
			mousePressed = true;
			Press(mousePosition);
		}
	}
	
	bool InTouchArea(Vector2 screenPosition) {
		return touchArea.Contains(new Vector2(screenPosition.x / Screen.width, screenPosition.y / Screen.height));
	}
	
	void Press(Vector2 screenPosition) {
		joystickPressed = true;
		pressPosition = screenPosition;
		SetStickPosition(screenPosition);
	}
	
	void SetStickPosition(Vector2 screenPosition) {
		Vector2 offset = screenPosition - pressPosition;
		float distance = offset.magnitude;
		
		// A zero offset, as on the press frame, has no direction, so both outputs are zeroed
		// instead of dividing by zero.
		if(distance > 0f) {
			joystickDirection = offset / distance;
			joystickMagnitude = Mathf.Clamp01(distance / (radius * Screen.height));
		} else {
			joystickDirection = Vector2.zero;
			joystickMagnitude = 0f;
		}
	}
	
	public void ResetJoystick() {
		joystickPressed = false;
		mousePressed = false;
		fingerId = -1;
		joystickDirection = Vector2.zero;
		joystickMagnitude = 0f;
	}
	
	public void Show() {
		gameObject.SetActiveRecursively(true);
	}
	
	public void Hide() {
		// Reset first, because an inactive object gets no Update and would keep its last outputs.
		ResetJoystick();
		gameObject.SetActiveRecursively(false);
	}
}
