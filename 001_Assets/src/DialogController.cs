/*
 * Drives the global dialog box. It parses a text asset into name/line pairs, types each line out
 * with a Typewriter and advances on mouse clicks while a dialog is in progress. A Dialog starts it
 * by setting dialogFile, the box position and a listener object, then calling StartDialog. The
 * controller sends that listener AdvanceDialog with the speaker's name for each line, and
 * DialogOver at the end. While a dialog runs, registered buttons' talk controls are disabled, the
 * menu toggle is hidden and the HUD timer is paused; EndDialog reverses these. The speaker's face
 * is rendered live into a shared render texture.
 */
using UnityEngine;
using System.Collections;

public class DialogController : MonoBehaviour {

	//Singleton instance
	private static DialogController instance;
	
	public TextAsset dialogFile;
	
	public SpriteText characterNameLabel;

	public Typewriter lineLabel;
	
	public RenderTexture realtimeFaceRenderTexture;
	public Color realtimeFaceBGColor;
	
	public Transform dialogTransform;
	
	public UIPanel dialogPanel;

	public int normalSpeed = 20;
	public int fastSpeed = 40;
	
	public float dialogPositionUpY = 7.4f;
	public float dialogPositionDownY = -5.3f;
	
	public bool cinematicDialog = false;

	private bool dialogInProgress;
	private DialogLine[] lines;
	private int currentLine;

	private bool lockInput;
	
	private bool isVisible;

	private GameObject messageListener;
	
	private Camera currentFaceCamera;
	private ArrayList sceneInteractiveButtons;
	private LayerMask faceDialogMask;
	
	public bool IsVisible{
		get { return isVisible; }
	}
	
	public enum DialogPosition{
		UP,
		DOWN
	}
	
	// Use this for initialization
	void Awake () {
		faceDialogMask = LayerMask.NameToLayer("FaceDialog");
		sceneInteractiveButtons = new ArrayList();
		Init();
	}
	
	void Init(){
		dialogPanel.StartTransition("Dismiss Forward");
		lineLabel.charactersPerSecond = normalSpeed;
		cinematicDialog = false;
	}
	
	void ParseDialogFile(){
		string[] fullText = dialogFile.text.Split('\n');
		lines = new DialogLine[fullText.Length];
		
		for(int i = 0; i < fullText.Length; i ++){
			// Lines of one character or less, such as a blank line holding only '\r', are not
			// parsed, so their slot never has valid set to true.
			if(fullText[i].Length > 1){
				lines[i] = ParseDialogLine(fullText[i]);
			}
		}
	}
	
	DialogLine ParseDialogLine(string fullLine){
		DialogLine temp = new DialogLine();
		// The split stops at the first colon. For example, "Guard: Halt: now" gives the name
		// "Guard" and the line "Halt: now". A line with no colon gets an empty text.
		string[] lineParts = fullLine.Split(new char[] { ':' }, 2);
		
		temp.characterName = lineParts[0].Trim();
		temp.line = lineParts.Length > 1 ? lineParts[1].Trim() : "";
		temp.valid = true;
		
		return temp;
	}
	
	public void RegisterDialogButton(InteractiveButtonController buttonController){
		sceneInteractiveButtons.Add(buttonController);
	}
	
	//Dialog Methods
	public void StartDialog(){
		
		// A second StartDialog while one is running is ignored, and the lines already parsed keep
		// playing.
		if(dialogInProgress)
			return;
		
		for(int i = 0; i < sceneInteractiveButtons.Count; i ++){
			InteractiveButtonController button = sceneInteractiveButtons[i] as InteractiveButtonController;
			button.talkButton.controlIsEnabled = false;
		}
		
		dialogInProgress = true;
		
		dialogPanel.StartTransition("Bring in Forward");
		
		currentLine = 0;
		ParseDialogFile();
		SetDialog(currentLine);
		
		isVisible = true;
		
		//Hide UI and HUD
		GlobalPointers.Instance.menuController.HideMenuToggle();
		GlobalPointers.Instance.playerHUD.hudTimer.PauseTimer();
	}
	
	//Called when the user click the screen
	public void AdvanceDialog(){

		if(lockInput)
			return;

		// A click while the text is still typing shows the full line at once. The next click moves
		// on, and a click past the last slot ends the dialog.
		if(lineLabel.Completed){
			lineLabel.charactersPerSecond = normalSpeed;
			currentLine ++;
			
			if(currentLine < lines.Length){
				SetDialog(currentLine);
			}else{
				EndDialog();
				// Reset so the next dialog starts from the first line; StartDialog also sets it to
				// 0.
				currentLine = 0;
			}	
		}else{
			lineLabel.charactersPerSecond = fastSpeed;
			lineLabel.ForceFinish();
		}
	}
	
	public void SetDialog(int lineNumber){

		// An invalid slot is skipped without notifying the listener or changing the text, so the
		// previous line stays on screen until the next click.
		if(!lines[lineNumber].valid)
			return;
		
		if(messageListener)
			messageListener.SendMessage("AdvanceDialog", lines[lineNumber].characterName, SendMessageOptions.DontRequireReceiver);
		
		characterNameLabel.Text = lines[lineNumber].characterName + ":";
		lineLabel.text = lines[lineNumber].line;
		lineLabel.Write ();
	}
	
	public void EndDialog(){
		
		// Cinematic dialogs leave the camera, HUD and menu as they are for whatever follows.
		if(!cinematicDialog){
			PlayerPointers.Instance.cameraAngleManager.enabled = true;
			GlobalPointers.Instance.GetPlayerHUD().ShowHUD();
			GlobalPointers.Instance.menuController.ShowMenuToggle();
		}
		
		dialogPanel.StartTransition("Dismiss Forward");
		
		if(messageListener)
			messageListener.SendMessage("DialogOver", SendMessageOptions.DontRequireReceiver);
		
		// Cleared after DialogOver so this dialog's listener gets no messages from a later dialog.
		messageListener = null;
		
		dialogInProgress = false;
		
		for(int i = 0; i < sceneInteractiveButtons.Count; i ++){
			InteractiveButtonController button = sceneInteractiveButtons[i] as InteractiveButtonController;
			button.talkButton.controlIsEnabled = true;
		}
		
		isVisible = false;
		GlobalPointers.Instance.playerHUD.hudTimer.ResumeTimer();
	}
	
	//Used by the delegates of the dialog buttons
	public void UnlockInput(){
		lockInput = false;
	}
	
	public void LockInput() {
		lockInput = true;
	}
	
	public void SetDialogPosition(DialogPosition position){
		if(position == DialogPosition.UP)
			dialogTransform.localPosition = new Vector3(dialogTransform.localPosition.x, dialogPositionUpY, dialogTransform.localPosition.z);
		else
			dialogTransform.localPosition = new Vector3(dialogTransform.localPosition.x, dialogPositionDownY, dialogTransform.localPosition.z);
	}

	public void SetMessageListener(GameObject listener){
		messageListener = listener;
	}
	
	public void SetCharacterFaceRealTime(Actor character){
		// Detaches the previous speaker's camera from the shared texture so that only one camera
		// draws into it.
		if (currentFaceCamera) {
			currentFaceCamera.targetTexture = null;
			currentFaceCamera.enabled = false;
		}
		
		character.characterPointers.characterRenderer.gameObject.layer = faceDialogMask;
		
		if(character.characterPointers.interiorSombreroRenderer)
			character.characterPointers.interiorSombreroRenderer.gameObject.layer = faceDialogMask;
		
		currentFaceCamera = character.characterPointers.faceCamera;
		// faceDialogMask holds a layer index, so the shift turns it into a mask containing only
		// that layer. The speaker's renderers were just moved onto that layer.
		currentFaceCamera.cullingMask = 1 << faceDialogMask;

		currentFaceCamera.backgroundColor = realtimeFaceBGColor;
		currentFaceCamera.clearFlags = CameraClearFlags.Color;
		currentFaceCamera.targetTexture = realtimeFaceRenderTexture;
		currentFaceCamera.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(!dialogInProgress){
			return;
		}
		
		if(Input.GetMouseButtonDown(0)){
			AdvanceDialog();
		}

	}
	
	void OnLevelWasLoaded(){
		// Drops buttons from the previous scene. Buttons re-register through their own Setup
		// coroutine whenever they are enabled.
		sceneInteractiveButtons.Clear();
	}
}
