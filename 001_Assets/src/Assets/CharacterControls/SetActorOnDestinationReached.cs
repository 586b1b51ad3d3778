/*
 * Turns the actor to face along referenceTransform's forward when ActorStoped runs, but only if
 * setOrientation is on.
 */
using UnityEngine;

public class SetActorOnDestinationReached : MonoBehaviour {
	
	public Actor actor;
	public bool setOrientation;
	public Transform referenceTransform;
	
	void ActorStoped()
	{
		if (setOrientation)
		{
			actor.SnapOrientation(referenceTransform.forward);	
		}
		
	}
	
}
