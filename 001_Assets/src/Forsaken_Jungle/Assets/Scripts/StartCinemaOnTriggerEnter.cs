/*
 * Starts the linked cinema when the player enters this trigger, then deactivates the trigger so it
 * cannot fire again while inactive.
 */
using UnityEngine;

public class StartCinemaOnTriggerEnter : MonoBehaviour {
	
	public RealTimeCinema cinema;
	
	void OnTriggerEnter(Collider collider)
	{
		if(collider.CompareTag("Player"))
		{
			cinema.StartCinema();
			gameObject.active = false;
		}
	}
}
