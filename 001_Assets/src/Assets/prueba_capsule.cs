/*
 * Hands a character to physics for a while: Explosion removes the CharacterController, disables
 * PlayerController and lets the Rigidbody simulate for two seconds, then restores both.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Rigidbody))]
public class PruebaCapsule : MonoBehaviour {
	
	
	/// <summary>
	/// Reset runs in the editor when the component is added, making the required Rigidbody
	/// kinematic.
	/// </summary>
	void Reset(){
		rigidbody.isKinematic = true;
	}
	
	void Awake () {
	}
	
	void Update () {
	
	}
	
	IEnumerator Explosion(){
		CharacterController myController =
			(gameObject.GetComponent(typeof(CharacterController)) as CharacterController);
		Destroy (myController);
		
		PlayerController playerController =
			(gameObject.GetComponent(typeof(PlayerController)) as PlayerController);
		playerController.enabled = false;
		rigidbody.isKinematic = false;
		yield return new WaitForSeconds(2);
		
		rigidbody.isKinematic = true;
		gameObject.AddComponent<CharacterController>();		
		playerController.enabled = true;
	}
}
