/*
 * Runs one scripted conversation. LaunchDialog poses the NPC and player, puts the listed actors
 * into cinema mode, hands the text asset to the global DialogController and registers this
 * GameObject as its message listener. The controller then sends AdvanceDialog with each speaker's
 * name, and DialogOver at the end. SendMessage reaches every component on this object, so sibling
 * scripts that define DialogOver react to the same ending. actorNames and actors are parallel
 * arrays: a name's index in actorNames selects the entry in both actors and actorOverrides.
 */
using UnityEngine;

public class Dialog : MonoBehaviour {
	
	public float transitionLength = 1.0f;
	public TextAsset dialogFile;
	public Actor[] actors;
	public bool dissableHUD = true;
	public bool autoIdleOnBegin = true;
	public bool autoIdleOnEnd = true;
	public bool autoTalkAnim = true;
	
	public DialogActorOverrides[] actorOverrides;
	
	//If set to true the code will override the camera angle controller and use the custom camera instead
	public Transform actor;
	public string[] actorNames;
	public bool useCustomCamera;
	public Transform customCameraTransform;
	
	public DialogController.DialogPosition dialogPosition;
	
	private GameObject myGameObject;
	private Quaternion startingNPCRotation;
	
	private StartDialogOnInteraction interactiveButton;
	
	void Awake(){
		myGameObject = this.gameObject;
		
		if(actors.Length > 0){
			// Creates one default override per actor when none are set, so AdvanceDialog can index
			// actorOverrides by actor index.
			if(actorOverrides == null || actorOverrides.Length == 0){
				actorOverrides = new DialogActorOverrides[actors.Length];
				for(int i = 0; i < actors.Length; i ++) actorOverrides[i] = new DialogActorOverrides();
			}
		}
	}
	
	public void LaunchDialog () {
		
		if (actor) {
			actor.SendMessage("SetSkinningQuality", SkinQuality.Bone4);
			actor.LookAt(PlayerPointers.Instance.playerTransform.position);
			// Keeps only the yaw after LookAt, so a height difference between the NPC and the
			// player does not tilt the NPC.
			actor.localEulerAngles = new Vector3(0, actor.localEulerAngles.y, 0);
			
			PlayerPointers.Instance.playerTransform.LookAt(actor.position);
			// Recorded after the NPC has turned, so DialogOver returns it to this
			// facing-the-player rotation.
			startingNPCRotation = actor.rotation;
		}
		
		PlayerPointers.Instance.playerTransform.localEulerAngles = new Vector3(0, PlayerPointers.Instance.playerTransform.localEulerAngles.y, 0);
		PlayerPointers.Instance.characterPointers.animationController.animation.Stop();
		
		//Sets the actors in place and in the correct state
		for(int i = 0; i < actors.Length; i ++){
			actors[i].characterPointers.characterAnimation.cinemaMode = true;
			actors[i].StopRepeatingAnimation();
			if(actors[i].characterPointers.interiorSombreroRenderer)
				actors[i].characterPointers.interiorSombreroRenderer.enabled = true;
		}
		
		GlobalPointers.Instance.dialogController.SetDialogPosition(dialogPosition);
		GlobalPointers.Instance.dialogController.dialogFile = dialogFile;
		GlobalPointers.Instance.dialogController.SetMessageListener(myGameObject);
		GlobalPointers.Instance.dialogController.StartDialog();
		
		if(useCustomCamera){
			GlobalPointers.Instance.GetCameraAngleManager().enabled = false;
			// With the angle manager off, only the tween moves the camera. EndDialog re-enables
			// the player's angle manager unless the dialog is cinematic.
			iTween.MoveTo(GlobalPointers.Instance.GetMainCamera(), customCameraTransform.position, transitionLength);
			iTween.RotateTo(GlobalPointers.Instance.GetMainCamera(), customCameraTransform.eulerAngles, transitionLength);
		}
		
		if(dissableHUD)
			GlobalPointers.Instance.GetPlayerHUD().HideHUD();
	}
	
	//Called from the DialogController by means of the recently added message listener
	public void AdvanceDialog (string talkingActorName) {
		
		if(autoIdleOnBegin){
			for(int i = 0; i < actors.Length; i ++){
				actors[i].PlayIdleAnimation();
			}
		}

		int actorIndex = GetActorIndexByName(talkingActorName);

		// Catches a name that was not found (-1) or an index past the end of actors. The idle
		// animations above have already been applied by this point.
		if(actors.Length <= actorIndex || actorIndex < 0){
			return;
		}
		
		if(autoTalkAnim){
			actors[actorIndex].PlayTalkingAnimation();
		}
		
		GlobalPointers.Instance.dialogController.SetCharacterFaceRealTime(actors[actorIndex]);
		
		// Applies the inspector's face camera placement for this actor, after the controller has
		// taken over the actor's face camera.
		if(actorOverrides[actorIndex].overrideFaceCamera)
			actors[actorIndex].characterPointers.SetFaceCameraPosition(actorOverrides[actorIndex].faceCameraPosition, actorOverrides[actorIndex].faceCameraRotation);
	}
	
	public void DialogOver() {
		
		for(int i = 0; i < actors.Length; i ++){
			if(autoIdleOnEnd){
				actors[i].PlayIdleAnimation();
			}else{
				actors[i].StopIdleAnimation();
				
			}
			actors[i].StopTalkingAnimation();
			actors[i].characterPointers.characterAnimation.cinemaMode = false;
			if(actors[i].characterPointers.interiorSombreroRenderer)
				actors[i].characterPointers.interiorSombreroRenderer.enabled = false;
			actors[i].characterPointers.ResetFaceCamera();
		}

		ResetDialogFaces();
		if (actor) {
			actor.rotation = startingNPCRotation;
		}
		
		// Set only when the dialog was started through StartDialogOnInteraction, which registers
		// itself after launching.
		if(interactiveButton){
			interactiveButton.DialogOver();
		}
	}
	
	public void ResetDialogFaces(){
		for(int i = 0; i < actors.Length; i ++){
			actors[i].ResetLayerMasks();
			actors[i].DisableFaceCamera();
		}
	}
	
	int GetActorIndexByName(string actorName){
		for(int i = 0; i < actorNames.Length; i ++){
			if(actorName == actorNames[i])
				return i;
		}
		
		return -1;
	}
	
	public void SetInteractiveButton(StartDialogOnInteraction button){
		interactiveButton = button;
	}
}
