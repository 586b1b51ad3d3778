/*
 * Moves this object's EZScreenPlacement to screen position (0, 0) once at start, fetching the
 * component if the field is unset.
 */
using UnityEngine;

public class SnapToScreenPlacement : MonoBehaviour 
{
	private EZScreenPlacement screenPlacement;
	
	// Use this for initialization
	private void Start () 
	{
		if(screenPlacement == null)
			screenPlacement = GetComponent<EZScreenPlacement>();
		
		screenPlacement.screenPos.x = 0.0f;
		screenPlacement.screenPos.y = 0.0f;
	}
}
