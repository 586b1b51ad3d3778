using UnityEngine;

public class StarPickup : Pickup {
	public int starIndex; // Star number
	//Called when character is near pickup area
	protected override void PerformPickup(){
		if(pickupMessageListener){
			pickupMessageListener.SendMessage("OnStarPickedUp",starIndex);
		}
	}
}
