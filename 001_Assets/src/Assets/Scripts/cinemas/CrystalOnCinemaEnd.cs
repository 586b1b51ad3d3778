/*
 * Lets the inspector pick a cinema achievement; its CinemaFinished handler is empty.
 */
using UnityEngine;

public class CrystalOnCinemaEnd : MonoBehaviour {
	
	public enum CinemaAchievement {
		MeetLouis,
		RescueTheSheriff
	}
	public CinemaAchievement achievement;
	
	void CinemaFinished() {
	}
	
}
