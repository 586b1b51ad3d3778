using UnityEngine;

public class StarPickup : Pickup {
	public int starIndex; // Star number
	//The level records the star (LevelStateController.OnStarPickedUp)
	protected override void InitPickup(){
		// A listener set by a spawner is kept. Otherwise it falls back to the level state
		// controller, if any.
		if(!pickupMessageListener && GlobalPointers.Instance.levelStateController){
			pickupMessageListener = GlobalPointers.Instance.levelStateController.gameObject;
		}
	}
	//Called when character is near pickup area
	protected override void PerformPickup(){
		if(pickupMessageListener){
			pickupMessageListener.SendMessage("OnStarPickedUp",starIndex);
		}
	}
}
