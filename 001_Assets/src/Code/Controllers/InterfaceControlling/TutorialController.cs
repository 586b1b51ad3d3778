/*
 * Manages an array of tutorial panels and shows one at a time. ShowTutorial records the index and
 * schedules InvokeTutorial. InvokeTutorial stops at once if the campaign is finished; otherwise it
 * may freeze time, disables the player controller, resets both joysticks and starts OpenTutorial.
 * OpenTutorial dismisses the other panels, waits one frame, brings in the chosen panel and sends
 * it TutorialStarted. Close starts CloseTutorial, which dismisses the panel, plays the tap sound,
 * re-enables control, waits a frame, sends TutorialEnded and restores time scale 1.
 */
using UnityEngine;
using System.Collections;

public class TutorialController : MonoBehaviour {
	public UIPanel[] tutorials;
	public AudioSource tapTutorialAudioSource;
	
	//play with 5f as the time before auto close
	public bool autoClose = false;
	public bool pauseGame = false;
	public float timeOut = 5f;
	
	/// <summary>
	/// Shared by the open and close paths. A new ShowTutorial call changes which panel a later
	/// close dismisses.
	/// </summary>
	int currentTutorial = 0;
	
	private bool tutorialOpened = false;
	
	/// <summary>
	/// Every panel is dismissed at startup, so none is visible until it is requested.
	/// </summary>
	private void Awake() {
		for(int i=0; i<tutorials.Length; i++)
			tutorials[i].Dismiss();
	}
	
	public void ShowTutorial(int index) {
		currentTutorial = index;
		
		Tutorial tutorial = tutorials[index].GetComponent<Tutorial>();
		if(tutorial) {
		}
		
		// Scheduled through Invoke, so CancelTutorial can still stop it before it runs.
		Invoke("InvokeTutorial", 0);
	}
	
	public void ShowTutorial(int index, float delay) {
		currentTutorial = index;
		
		Tutorial tutorial = tutorials[index].GetComponent<Tutorial>();
		if(tutorial) {
		}
		
		Invoke("InvokeTutorial", delay);
	}
	
	void InvokeTutorial() {
		// When finishedCampaign is 1, nothing happens: time is not paused and player control stays
		// enabled.
		if(LoadSaveController.Instance.gameData.finishedCampaign == 1) {
			return;
		}
		if(pauseGame)
			Time.timeScale = 0;
		PlayerPointers.Instance.playerController.enabled = false;
		GlobalPointers.Instance.playerHUD.moveJoystick.ResetJoystick();
		GlobalPointers.Instance.playerHUD.fireJoystick.ResetJoystick();
		StartCoroutine("OpenTutorial");
	}
	
	/// <summary>
	/// Only stops a pending InvokeTutorial. It does not dismiss a panel that is already open, and
	/// it sends no message to it.
	/// </summary>
	public void CancelTutorial() {
		PlayerPointers.Instance.playerController.enabled = true;
		CancelInvoke("InvokeTutorial");
		Time.timeScale = 1;
	}
	
	IEnumerator OpenTutorial() {
		//deactivate all tutorial panels
		for(int i=0; i<tutorials.Length; i++)
			if(i != currentTutorial)
				tutorials[i].Dismiss();
		
		// Waits one frame between dismissing the other panels and bringing in the chosen one.
		yield return null;
		
		
		tutorialOpened = true;
		//activate proper tutorial panel
		tutorials[currentTutorial].BringIn();
		// DontRequireReceiver lets panels without a Tutorial component open without an error.
		tutorials[currentTutorial].gameObject.SendMessage("TutorialStarted", SendMessageOptions.DontRequireReceiver);
		if(autoClose)
			Invoke("Close", timeOut);
	}
	
	IEnumerator CloseTutorial() {
		// Cancels a pending auto-close, so a manual close does not trigger a second close later.
		CancelInvoke("Close");
		tutorialOpened = false;
		tutorials[currentTutorial].Dismiss();
		tapTutorialAudioSource.Play();
		PlayerPointers.Instance.playerController.enabled = true;
		yield return null;
		// Sent one frame after the dismiss. A ShowTutorialOnTutorialEnd on the panel reacts to
		// this message.
		tutorials[currentTutorial].gameObject.SendMessage("TutorialEnded", SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Same as CloseTutorial but without the frame wait, the TutorialEnded message or the
	/// time-scale reset.
	/// </summary>
	public void CloseTutorialSimple() {
		CancelInvoke("Close");
		tutorialOpened = false;
		tutorials[currentTutorial].Dismiss();
		tapTutorialAudioSource.Play();
		PlayerPointers.Instance.playerController.enabled = true;
	}
	
	public void Close() {
		StartCoroutine("CloseTutorial");
	}
}
