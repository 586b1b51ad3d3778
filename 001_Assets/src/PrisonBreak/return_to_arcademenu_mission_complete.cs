/*
 * Loads the MainMenuTown scene when a MissionComplete message reaches this object.
 */
using UnityEngine;

public class ReturnToArcadeMenu : MonoBehaviour {

	void MissionComplete()
	{
		LevelLoader.Instance.LoadLevel("MainMenuTown");
	}
}
