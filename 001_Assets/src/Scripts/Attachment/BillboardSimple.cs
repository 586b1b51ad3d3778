/*
 * Each frame while visible, turns the object's up axis against a camera's forward direction; that
 * camera defaults to the tagged main camera and can be swapped and restored.
 */
using UnityEngine;

public class BillboardSimple : MonoBehaviour
{
private Transform mainCamera;
private Transform myTransform;

private Transform alignmentCamera;

	void Awake()
	{
		mainCamera = GameObject.FindWithTag("MainCamera").transform;
		myTransform = GetComponent(typeof(Transform)) as Transform;
		alignmentCamera = mainCamera;
	}
	
	void Start()
	{
		// Stays disabled until the renderer reports visibility, so Update does no work for objects
		// off screen.
		enabled = false;
	}

	public void SetTempCamera(Transform tempCamTransform)
	{
		alignmentCamera = tempCamTransform;
	}
	
	public void ResetToMainCamera()
	{
		alignmentCamera = mainCamera;
	}
	
	void Update()
	{
	   myTransform.up = -alignmentCamera.forward;
	}
	
	void OnBecameVisible()
	{
		enabled = true;
	}
	
	void OnBecameInvisible()
	{
		enabled = false;
	}
}
