/*
 * On StateSetup, waits delay seconds. It then sets the scene's LevelStateController to the
 * configured mission type and the story, minigame and bounty indices.
 */
using UnityEngine;

public class SetLevelStateOnStateSetup : MonoBehaviour {
	public Mission.MISION_TYPE state;
	public int storyStateIndex;
	public int miniGameStateIndex;
	public int bountyIndex;
	public float delay;

	LevelStateController stateController;

	void Awake () {
		stateController = (LevelStateController)GameObject.FindObjectOfType(typeof(LevelStateController));
	}

	void StateSetup () {
		Invoke("SetLevelState", delay);
	}

	void SetLevelState() {
		stateController.SetState(state, storyStateIndex, miniGameStateIndex, bountyIndex);
	}
}
