/*
 * Trigger for the barrel minigame: when the player enters, it stops the follow arrow, deactivates
 * itself, makes the player-bounds colliders solid, and starts PunteriaBarril after startGameDelay
 * seconds.
 */
using UnityEngine;

public class StartMinigame : MonoBehaviour {
	public PunteriaBarril punteriaBarril;
	public GameObject boundsPlayer;
	private Collider[] colliders;
	public bool deactivateOnStart;
	public FollowArrow followArrow;
	public float startGameDelay = 3;

	void Start () 
	{	
		// Cached before any deactivation so the colliders can be switched when the player enters.
		colliders = boundsPlayer.GetComponentsInChildren<Collider>();
		if(deactivateOnStart)
		{
			gameObject.SetActiveRecursively(false);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			followArrow.StopTracking();
			gameObject.active = false;
			foreach(Collider child in colliders)
			{
				child.isTrigger = false;
			}
			
			Invoke("StartGame", startGameDelay);
		}
	}
	
	private void StartGame()
	{
		punteriaBarril.StartGame();
	}
}
