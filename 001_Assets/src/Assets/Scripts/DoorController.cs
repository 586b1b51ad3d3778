/*
 * Opens a hinged door when an object on a layer in triggerMask enters the trigger, or, with
 * requireKey, only when the player holds the matching key. The door body stays kinematic until
 * OpenDoor frees it and drives the joint spring to the target read at Start. CloseDoor drives the
 * spring target to 0. Objects inside the trigger are tracked so that OpenDoor can send DoorOpened
 * to each one. SetBreakable and SetUnbreakable switch the body's physics and the joint's break
 * limits.
 */
using UnityEngine;
using System.Collections;

public class DoorController : MonoBehaviour {

	public LayerMask triggerMask;
	public HingeJoint joint;
	private Rigidbody doorRigidbody;

	public bool requireKey;
	public int keyID;
	public bool useKey;
	public Rigidbody lockRigidBody;

	private bool doorOpened;
	private ArrayList objectsInsideTrigger;

	public string doorClosedMessage = "You need a key to open this door";

	public bool openOnTrigger = true;

	public AudioSource soundFX;

	public float breakableForce = Mathf.Infinity;
	public float breakableTorque = Mathf.Infinity;

	/// <summary>
	/// Holds the spring target authored on the joint. OpenDoor returns to this value, so the
	/// authored target acts as the open angle.
	/// </summary>
	float initialTarget;


	void Start () {
		initialTarget = joint.spring.targetPosition;
		doorRigidbody = joint.rigidbody;
		doorRigidbody.isKinematic = true;

		objectsInsideTrigger = new ArrayList();

		if (!soundFX) {
			soundFX = GetComponent<AudioSource>();
		}
	}

	void OnTriggerEnter (Collider col) {
		// Turns the layer index into a bit before testing it against the mask. For example, layer
		// 8 becomes 256.
		int layer = 1 << col.gameObject.layer;
		if ((layer & triggerMask.value) != 0) {

			objectsInsideTrigger.Add(col.gameObject);
			// The object is added before this early return, so a later OpenDoor still notifies it.
			if (doorOpened) return;

			if (requireKey) {
				bool isPlayer = col.CompareTag("Player");
				if (isPlayer && PlayerPointers.Instance.inventory.PlayerHaskey(keyID) ) {
					OpenDoor();
				} else {
					if (isPlayer) {
						GlobalPointers.Instance.gameUI.hudMessage.SetHUDMessage(doorClosedMessage);
						GlobalPointers.Instance.gameUI.hudMessage.ShowHUDMessage();
					}
					// Every entrant that fails to open the door gets DoorClosed, player or not,
					// and no receiver is required.
					col.gameObject.SendMessage("DoorClosed", SendMessageOptions.DontRequireReceiver);
				}
			} else {
				OpenDoor();
			}
		}
	}

	void OnTriggerExit (Collider col) {
		int layer = 1 << col.gameObject.layer;
		if ((layer & triggerMask.value) != 0) {

			objectsInsideTrigger.Remove(col.gameObject);

			bool isPlayer = col.CompareTag("Player");
			if (isPlayer) {
				GlobalPointers.Instance.gameUI.hudMessage.HideHUDMessage();
			}
		}
	}

	[ContextMenu("OpenDoor")]
	public void OpenDoor () {

		// Unlock
		if (lockRigidBody) {
			lockRigidBody.isKinematic = false;
		}

		doorRigidbody.isKinematic = false;
		joint.useSpring = true;

		doorOpened = true;

		//Move the joint
		JointSpring spring = joint.spring;
		spring.targetPosition = initialTarget;
		joint.spring = spring;

		if (soundFX) soundFX.Play();

		if (requireKey && useKey) {
			PlayerPointers.Instance.inventory.ClearKeys();
		}

		for (int i=0; i<objectsInsideTrigger.Count; i++) {
			GameObject col = objectsInsideTrigger[i] as GameObject;
			col.SendMessage("DoorOpened", SendMessageOptions.DontRequireReceiver);
			SendMessage("DoorOpened", SendMessageOptions.DontRequireReceiver);
		}
	}

	[ContextMenu("CloseDoor")]
	public void CloseDoor () {
		joint.useSpring = true;

		doorOpened = false;
		JointSpring spring = joint.spring;
		spring.targetPosition = 0;
		joint.spring = spring;
	}

	public void SetBreakable () {
		if (joint) {

			doorRigidbody.isKinematic = false;
			joint.breakForce = breakableForce;
			joint.breakTorque = breakableTorque;
		}
	}

	public void SetUnbreakable () {
		if (joint) {

			doorRigidbody.isKinematic = true;
			joint.breakForce = Mathf.Infinity;
			joint.breakTorque = Mathf.Infinity;
		}
	}
}
