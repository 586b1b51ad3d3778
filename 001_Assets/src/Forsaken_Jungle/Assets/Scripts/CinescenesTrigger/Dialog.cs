/*
 * Serializable per-actor settings that can override a face camera's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class DialogActorOverrides
{
	public bool overrideFaceCamera = false;
	public Vector3 faceCameraPosition = Vector3.zero;
	public Vector3 faceCameraRotation = Vector3.zero;
}
