using UnityEngine;

public class KeyPickup : Pickup {
	public int keyID; // Door key number (DoorController.keyID)
	//Called when character is near pickup area
	protected override void PerformPickup(){
		PlayerPointers.Instance.inventory.PickupKey(keyID);
	}
}
