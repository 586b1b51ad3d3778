/*
 * When the CinemaFinished message arrives, passes the configured mission type and the story,
 * minigame and bounty indices to the scene's LevelStateController, which Awake finds once.
 */
using UnityEngine;

public class ChangeLevelStateOnCinemaEnd : MonoBehaviour {
	
	public Mission.MISION_TYPE state;
	public int storyStateIndex;
	public int miniGameStateIndex;
	public int bountyStateIndex;
	
	LevelStateController stateController;
	
	void Awake() {
		stateController = (LevelStateController) FindObjectOfType(typeof(LevelStateController));
	}
	
	void CinemaFinished() {
		stateController.SetState(state, storyStateIndex, miniGameStateIndex, bountyStateIndex);
	}
}
