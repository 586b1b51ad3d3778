/*
 * Moves a CharacterController from input while grounded, with s giving a fixed forward-up hop, and
 * applies gravity every frame.
 */
using UnityEngine;

public class PruebaCapsule2 : MonoBehaviour {
	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	private Vector3 moveDirection = Vector3.zero;
	void Update() {
		
		CharacterController controller = GetComponent<CharacterController>();
		
		if (controller.isGrounded) {
			if( Input.GetKey( "s" ) ){
				moveDirection = new Vector3(0,1.5f,1.5f);
			}
			else{
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			}
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		
		// Gravity accumulates on y while airborne because moveDirection is rebuilt only when
		// grounded.
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
	}
}
