/*
 * Counts four Die messages after each ShowGhosts call, then sends SuperPowerEnd to the object
 * ShowGhosts passed in.
 */
using UnityEngine;

public class PestilenceSpawnPoints : MonoBehaviour {

	public Transform[] spawnPosition;
	
	private int numGhosts;
	private GameObject pestilenceObject;
	
	void ShowGhosts(GameObject pesObj)
	{
		numGhosts = 4;

		pestilenceObject = pesObj;
	}
	
	void Die()
	{
		numGhosts--;
		
		if(numGhosts == 0)
		{
			pestilenceObject.SendMessage("SuperPowerEnd");
		}
	}
}
