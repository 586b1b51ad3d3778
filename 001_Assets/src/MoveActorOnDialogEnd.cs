/*
 * When the dialog ends, releases the actor from cinema mode and sends it to destination through
 * MoveToDestination, together with the listener object.
 */
using UnityEngine;

public class MoveActorOnDialogEnd : MonoBehaviour {
	
	public Actor actor;
	public Transform destination;
	public GameObject destinationReachedObjectListener;
	
	void DialogOver(){
		actor.characterPointers.characterAnimation.cinemaMode = false;
		actor.MoveToDestination(destination.position, destinationReachedObjectListener);
	}
}
