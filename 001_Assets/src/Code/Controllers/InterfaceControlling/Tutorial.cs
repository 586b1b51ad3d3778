/*
 * Base component for tutorial panels. It has empty virtual start, end and cancel hooks for
 * subclasses to override.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	public bool enabledForIOS = true;
	public bool enabledForDesktop = true;
	
	public virtual void TutorialStarted() {
		
	}
	
	public virtual void TutorialEnded() {
		
	}
	
	public virtual void TutorialCanceled() {
		
	}
}
