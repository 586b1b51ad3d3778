/*
 * Sends StopMoving to what enters the trigger: only to actorToStop when set, which then needs a
 * receiver, otherwise to any collider's object with the receiver optional.
 */
using UnityEngine;

public class StopActorMovementOnTrigger : MonoBehaviour 
{
	public GameObject actorToStop;
	
	void OnTriggerEnter(Collider collider)
	{
		if(actorToStop)
		{
			if(collider.gameObject == actorToStop) actorToStop.SendMessage("StopMoving");
		}
		else collider.gameObject.SendMessage("StopMoving", SendMessageOptions.DontRequireReceiver);
	}
	
}
