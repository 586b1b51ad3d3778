/*
 * Acts when a sibling EnemyWaves reports that its waves have ended. Start registers this object as
 * the listener, so EnemyWavesEnd arrives here. Each flag then runs in order: mission completed,
 * mission failed, cutscene, level state change.
 */
using UnityEngine;
using System.Collections;

public class EndGameOnLastWaveDone : MonoBehaviour {

	private EnemyWaves enemyWaves;
	public bool missionComplete;
	public bool missionFailed;
	public bool startCutScene;
	public RealTimeCinema cutscene;
	public bool changeState;
	public Mission.MISION_TYPE stateType;
		public int storyIndex;
		public int minigameIndex;
		public int bountyIndex;
	private LevelStateController levelStateController;
	// Use this for initialization
	void Start () {
		enemyWaves = GetComponent<EnemyWaves>();
		// Takes the first LevelStateController found in the scene; changeState depends on one
		// existing.
		levelStateController = (LevelStateController)FindObjectOfType(typeof(LevelStateController));
		if(enemyWaves)
		{
				enemyWaves.RegisterObjectListener(this.gameObject);
		}

	}
	
	IEnumerator EnemyWavesEnd()
	{
			if(missionComplete)
			{
				PlayerMissionManager.Instance.CurrentMissionCompleted();
			}

			if(missionFailed)
			{
				PlayerMissionManager.Instance.CurrentMissionFailed();
			}

			if(startCutScene)
			{
					cutscene.gameObject.SetActiveRecursively(true);
					// Waits one frame after activating the cutscene hierarchy before starting it.
					yield return null;
					cutscene.StartCinema();
			}

		if(changeState)
		{
				// Switches the level state with the configured type and indices, after any
				// cutscene has been started.
				levelStateController.SetState(stateType, storyIndex, minigameIndex, bountyIndex);
		}
	}
}
