using UnityEngine;

///<summary>
///Update CameraTransformFollower on start so it updates all the values.
///</summary>
public class PositionPlayerOnStateSetup : MonoBehaviour 
{
	Transform playerTransform;
	Transform myTransform;
	Camera mainCamera;
	
	void Start () 
	{
		playerTransform = GameObject.FindGameObjectWithTag( "Player" ).transform;
		myTransform = GetComponent<Transform>();
		mainCamera = GameObject.FindGameObjectWithTag( "MainCamera" ).camera; 
	}
	
	/// <summary>
	/// The camera follower is snapped after the player moves, so it starts at the new spot rather
	/// than gliding from the old one.
	/// </summary>
	void StateSetup()
	{
		playerTransform.position = myTransform.position;
		PlayerPointers.Instance.cameraTransformFollower.SnapToPosition();
		mainCamera.enabled = true;
	}
}
