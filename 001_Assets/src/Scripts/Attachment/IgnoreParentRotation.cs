using UnityEngine;

// This script is used so that particular child objects are not effected by
// its parents rotation. Currently, this script is used for the skybox environments

public class IgnoreParentRotation : MonoBehaviour
{
private Transform myTransform;
private Quaternion startingRotation;
private Transform mainParent;
private Vector3 startingOffset;
	
	void Start()
	{
		myTransform = GetComponent<Transform>();
		startingRotation = myTransform.rotation;
		
		// record the position and rotation for when the camera switches from
		// free cam mode back to main camera
		mainParent = myTransform.parent;
		startingOffset = myTransform.localPosition;
		// From here on startingRotation holds the local rotation at Start. LateUpdate and
		// SetSkybox assign it as the world rotation.
		startingRotation = myTransform.localRotation;
	}
	
	void LateUpdate()
	{
		// override this objects rotation to be the starting rotation which essentially inverts the parents rotation out
		myTransform.rotation = startingRotation;
	}
	
	public void ResetToMainCamera()
	{
	
		// Reparents to the parent recorded in Start, then restores the recorded local offset and
		// rotation.
		myTransform.parent = mainParent;
		SetSkybox();
		
	}
	
	public void SetSkybox()
	{
		myTransform.localPosition = startingOffset;
		myTransform.rotation = startingRotation;
	}
}
