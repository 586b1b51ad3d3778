/*
 * Three and a half seconds after starting, resets the level's story state index to 0 and shows the
 * game over menu with gameOverMessage.
 */
using UnityEngine;
using System.Collections;

public class TrainLouisGameOver : MonoBehaviour {
	
	public LevelStateController levelStateController;
	public string gameOverMessage;
	
	IEnumerator Start () {
		yield return new WaitForSeconds(3.5f);
		levelStateController.storyStateIndex = 0;
		GlobalPointers.Instance.gameUI.gameOverMenu.SetGameOverText(gameOverMessage);
		GlobalPointers.Instance.gameUI.gameOverMenu.ShowGameOverMenu();
	}
}
