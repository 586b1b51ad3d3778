/*
 * Forwards the end of a dialog to another object as the configured message; a missing receiver is
 * not an error.
 */
using UnityEngine;

public class SendMessageOnDialogEnd : MonoBehaviour {
	
	public GameObject reciever;
	public string message;
	
	void DialogOver(){
		reciever.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}
}
