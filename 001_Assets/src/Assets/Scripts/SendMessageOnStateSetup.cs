/*
 * On StateSetup, sends the configured message name to reciever, with no receiver required.
 */
using UnityEngine;

public class SendMessageOnStateSetup : MonoBehaviour {
	public GameObject reciever;
	public string message;

	void StateSetup () {
		reciever.SendMessage (message, SendMessageOptions.DontRequireReceiver);
	}
}
