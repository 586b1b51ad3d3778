/*
 * Switches the camera between a regular pose and a top pose, depending on whether geometry on
 * layerMask blocks the view of the player. While the component is enabled,
 * CheckForPlayerVisibility repeats every obstructionCheckFrequency seconds. A change in
 * obstruction flips topViewActivated and has the CameraTransitionController animate from its
 * current local pose to the chosen reference transform's local pose over transitionLength seconds.
 * The controller messages TransitionHasEnded back to this object. The reference poses are read at
 * each switch, so other code may move the reference transforms in between.
 */
using UnityEngine;
using System.Collections;

public class CameraAngleManager : MonoBehaviour {
	
	public Transform regularCameraReferenceTransform;
	public Transform topCameraReferenceTransform;
	public Transform linecastReferenceTransform;
	public Transform player;
	public CameraTransitionController transitionController;
	public LayerMask layerMask;
	
	private GameObject myGameObject;
	private bool transitionInProgress = false;
	private bool topViewActivated = false;
	public float transitionLength = 1f;
	public float obstructionCheckFrequency = 0.2f;
	
	private Vector3 normalCameraStartingPos;
	private Quaternion normalCameraStartingRot;
	private Vector3 topCameraStartingPos;
	private Quaternion topCameraStartingRot;
	
	private RaycastHit hitInfo;

	public bool TopViewActivated
	{
		get{return topViewActivated;}
	}
	
	/// <summary>
	/// The starting local poses are captured here for ResetCamera.
	/// </summary>
	void Awake ()
	{
		normalCameraStartingPos = regularCameraReferenceTransform.localPosition;
		normalCameraStartingRot = regularCameraReferenceTransform.localRotation;
		topCameraStartingPos = topCameraReferenceTransform.localPosition;
		topCameraStartingRot = topCameraReferenceTransform.localRotation;
	}
	
	// Use this for initialization
	void Start () {
		myGameObject = gameObject;
		hitInfo = new RaycastHit();
	}
	
	void OnEnable()
	{
		StartCoroutine(EnableVisibilityCheck());
	}
	
	/// <summary>
	/// After waiting one frame, this always animates toward the regular view and then starts the
	/// repeating obstruction check at once, with no initial delay.
	/// </summary>
	IEnumerator EnableVisibilityCheck()
	{
		yield return null;
		transitionController.SetPositionTransition(regularCameraReferenceTransform.localPosition, transitionLength, true);
		transitionController.SetRotationTransition(regularCameraReferenceTransform.localRotation, transitionLength, true);
		StartTransition();
		
		// Cancelling first keeps at most one repeating check scheduled.
		CancelInvoke("CheckForPlayerVisibility");
		InvokeRepeating("CheckForPlayerVisibility", 0, obstructionCheckFrequency);
	}
	
	void OnDisable()
	{
		CancelInvoke("CheckForPlayerVisibility");
	}
	
	/// <summary>
	/// Restores whichever reference is active to its Awake pose and snaps the main camera straight
	/// onto it, with no animated transition.
	/// </summary>
	public void ResetCamera()
	{
		if (topViewActivated)
		{
			topCameraReferenceTransform.localPosition = topCameraStartingPos;
			topCameraReferenceTransform.localRotation = topCameraStartingRot;
			
			GlobalPointers.Instance.mainCameraTransform.localPosition = topCameraReferenceTransform.localPosition;
			GlobalPointers.Instance.mainCameraTransform.localRotation = topCameraReferenceTransform.localRotation;
		}
		else
		{
			regularCameraReferenceTransform.localPosition = normalCameraStartingPos;
			regularCameraReferenceTransform.localRotation = normalCameraStartingRot;
			
			GlobalPointers.Instance.mainCameraTransform.localPosition = regularCameraReferenceTransform.localPosition;
			GlobalPointers.Instance.mainCameraTransform.localRotation = regularCameraReferenceTransform.localRotation;
		}
	}
	
	/// <summary>
	/// The state changes only when obstruction changes, so repeated checks with the same result do
	/// not restart the transition.
	/// </summary>
	public void CheckForPlayerVisibility()
	{
		// The view counts as blocked when the line from the reference point to the player hits the
		// mask, or when the reference point itself sits inside a collider on the mask (a sphere of
		// radius 0.01).
		if (Physics.Linecast(linecastReferenceTransform.position,player.position,out hitInfo,layerMask) || Physics.CheckSphere(linecastReferenceTransform.position,0.01f,layerMask))
		{
			if (!topViewActivated)
			{
				topViewActivated = true;
				
				transitionController.SetPositionTransition(topCameraReferenceTransform.localPosition, transitionLength, true);
				transitionController.SetRotationTransition(topCameraReferenceTransform.localRotation, transitionLength, true);
				StartTransition();
			}
		}
		else
		{
			if (topViewActivated)
			{
				topViewActivated = false;
				transitionController.SetPositionTransition(regularCameraReferenceTransform.localPosition, transitionLength, true);
				transitionController.SetRotationTransition(regularCameraReferenceTransform.localRotation, transitionLength, true);
				StartTransition();
			}
		}
	}
	
	public void ForceVisibilityCheck()
	{
		transitionInProgress = false;
		CheckForPlayerVisibility();
	}
	
	/// <summary>
	/// Registering this object as the receiver is what routes TransitionHasEnded back here.
	/// </summary>
	void StartTransition()
	{
		transitionController.SetMessageReciever(myGameObject);
		transitionController.ApplyTransition(true, true);	
		transitionInProgress = true;
	}
	
	/// <summary>
	/// This is reached through SendMessage from CameraTransitionController when its transition clip
	/// ends.
	/// </summary>
	void TransitionHasEnded()
	{
		transitionInProgress = false;	
	}
}
