using UnityEngine;

/// <summary>
/// Opens the map only when something tagged Player enters this trigger.
/// </summary>
public class ShowMapOnTrigger : MonoBehaviour {
	
	void OnTriggerEnter(Collider collider) {
		//Only the player opens the map.
		if(collider.CompareTag("Player")){
			// The menu is shown first, then the map.
			GlobalPointers.Instance.menuController.ShowMenu();
			GlobalPointers.Instance.menuController.ShowMap();
		}
	}
}
