/*
 * On StateSetup, optionally pauses time, then asks a parent to show the mission window.
 */
using UnityEngine;

public class StartMissionOnStateChange : MonoBehaviour {

	public bool pauseGame;

	void StateSetup () {
		if(pauseGame)
		{
			Time.timeScale = 0;
		}
		
		SendMessageUpwards("ShowMissionWindow");
	}
}
