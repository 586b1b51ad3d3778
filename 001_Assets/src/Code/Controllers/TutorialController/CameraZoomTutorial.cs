/*
 * Tutorial subclass whose TutorialStarted has an empty body and is declared without override.
 */
using UnityEngine;

public class CameraZoomTutorial : Tutorial {
	
	void TutorialStarted () {
	
	}
}
