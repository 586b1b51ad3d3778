/*
 * When its panel receives TutorialEnded, it sends ShowTutorial with tutorialID up the hierarchy.
 */
using UnityEngine;

public class ShowTutorialOnTutorialEnd : MonoBehaviour {
	public int tutorialID;
	
	void TutorialEnded() {
		SendMessageUpwards("ShowTutorial", tutorialID);
	}
}
