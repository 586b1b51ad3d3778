/*
 * Shows the level's current mission when the cinema sends CinemaFinished to this object.
 */
using UnityEngine;

public class ShowMissionOnCinemaEnd : MonoBehaviour 
{
	void CinemaFinished()
	{
		GlobalPointers.Instance.levelStateController.ShowCurrentMission();
	}
}
