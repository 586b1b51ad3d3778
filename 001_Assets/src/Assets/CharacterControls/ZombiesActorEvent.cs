/*
 * Runs one configured reaction on the actor when the message matching eventToCatch arrives. Each
 * of the four handlers forwards to SetActor only when its own event is the selected one. SetActor
 * applies the enabled steps in a fixed order: position snap, orientation snap, animation, and then
 * a delayed move through Invoke.
 */
using UnityEngine;

public class SetActorOnEvent : MonoBehaviour {
	
	public Actor actor;
	public enum GAME_EVENT{STATE_SETUP, ACTOR_DESTINATION_REACHED, DIALOG_END,DOOR_OPENED};
	public GAME_EVENT eventToCatch;
	public float delay;
	
	public bool setPosition;
	public bool setOrientation;
	public Transform referenceTransform;
	
	public bool moveActor;
	public Transform destination;
	public GameObject destinationReachedObjectListener = null;
	
	public bool playAnimation;
	public string animationClipName;
	public int animationClipID = -1;
	public bool animationRepeat;
	public float animationRepeatRate;
	void ActorStoped()
	{
		if (eventToCatch == GAME_EVENT.ACTOR_DESTINATION_REACHED)
		{
			SetActor();
		}
	}
	
	void DialogOver()
	{
		if (eventToCatch == GAME_EVENT.DIALOG_END)
		{
			SetActor();
		}
	}
	
	void StateSetup()
	{
		if (eventToCatch == GAME_EVENT.STATE_SETUP)
		{
			SetActor();
		}
	}
		
	void DoorOpened()
	{
		if (eventToCatch == GAME_EVENT.DOOR_OPENED)
		{
			SetActor();
		}
	}
	void SetActor()
	{
		if (setPosition)
		{
			actor.SnapToPosition(referenceTransform.position);	
		}
		
		if (setOrientation)
		{
			actor.SnapOrientation(referenceTransform.forward);	
		}
		
		if (playAnimation)
		{
			// A clip ID of 0 or below falls back to animationClipName, so ID 0 is never used here;
			// the default of -1 selects by name.
			if (animationClipID > 0)
			{
				if (animationRepeat)
				{
					actor.PlayAnimationRepeating(animationClipID, animationRepeatRate);	
				}
				else
				{
					actor.PlayAnimation(animationClipID);		
				}
			}
			else
			{
				if (animationRepeat)
				{
					actor.PlayAnimationRepeating(animationClipName, animationRepeatRate);
				}
				else
				{
					actor.PlayAnimation(animationClipName);		
				}
			}
		}
	
		if (moveActor)
		{
			// Invoke finds MoveActor by its name string, so renaming that method stops the move
			// without a compile error.
			Invoke("MoveActor",delay);
		}
	}	
	
	void MoveActor()
	{
		// destination's position is read when MoveActor runs, which is delay seconds after the
		// event fired.
		actor.cinemaMode = false;
		actor.MoveToDestination(destination.position, destinationReachedObjectListener);
	}

}
