/*
 * Runs the boot screen: optionally loads saved data, fades to black, shows the logos while fading
 * back, then loads the main menu scene once the fade has ended and waitTime has passed.
 */
using UnityEngine;

public class BootSequence : MonoBehaviour {
	
	public string mainMenuScene;
	
	public float waitTime = 2f;
	private float startTime;
	
	private bool loadGame;
	
	public GameObject zalrizoSplash;
	public GameObject logos;
	
	public bool loadGameSave = true;
	
	void Start () {
		if(loadGameSave) {
			LoadSaveController.Instance.LoadSimple();
		}

		ShowLogos();
	}
	
	void ShowLogos() {
		GlobalPointers.Instance.gameUI.SetFadeInCompleteListener(gameObject, "FadeInComplete");
		GlobalPointers.Instance.gameUI.StartFadeToBlack(1);
	}
	
		
	void LoadGame() {
		LevelLoader.Instance.LoadLevel(mainMenuScene);
	}
	
	void FadeInComplete() {
		logos.SetActiveRecursively(true);
		GlobalPointers.Instance.gameUI.SetFadeOutCompleteListener(gameObject, "FadeOutComplete");
		GlobalPointers.Instance.gameUI.EndFadeToBlack(1);
	}
	
	void FadeOutComplete() {
		loadGame = true;
	}
	
	void Update () {
		// waitTime counts from scene load, not from the end of the fade, so a fade longer than
		// waitTime loads on the next frame.
		if(loadGame && Time.timeSinceLevelLoad >= waitTime) {
			loadGame = false;
			LoadGame();
		}
	}
}
