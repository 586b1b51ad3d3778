using UnityEngine;

///<summary>
///On the skybox camera: turns with the camera that is rendering the scene (the main camera, or a cinema camera set with SetCamera).
///</summary>
public class SkyboxController : MonoBehaviour
{
	private Transform myTransform;
	private Transform cameraTransform;

	void Awake()
	{
		myTransform = GetComponent<Transform>();
	}

	void Start()
	{
		if(!cameraTransform && Camera.main)
			cameraTransform = Camera.main.transform;
	}

	public void SetCamera(Transform cam)
	{
		cameraTransform = cam;
	}

	void LateUpdate()
	{
		if(cameraTransform)
			myTransform.rotation = cameraTransform.rotation;
	}
}
