/*
 * Flickers this object's scale for one second after StartTeleporter.
 */
using UnityEngine;

public class PestilenceTeleporter : MonoBehaviour {

private Transform myTransform;
private float scaleTimer;
private Vector3 newSacale = new Vector3(0.6f, 0.6f, 0.6f);

void Awake()
{
	myTransform = GetComponent<Transform>();
}

/// <summary>
/// Later checks override earlier ones, so scale follows the remaining time: 0.6 in (0.8, 0.9), 1 in
/// (0.7, 0.8), and so on down to 1 below 0.2; e.g. 0.65 s left gives 0.6. Above 0.9 nothing
/// changes.
/// </summary>
void Update()
{
	if(Time.time < scaleTimer)
	{
		if((scaleTimer - Time.time) < 0.9f)
		{
			myTransform.localScale = newSacale;
		}	
		if((scaleTimer - Time.time) < 0.8f)
		{
			myTransform.localScale = Vector3.one;;
		}
		if((scaleTimer - Time.time) < 0.7f)
		{
			myTransform.localScale = newSacale;
		}	
		if((scaleTimer - Time.time) < 0.6f)
		{
			myTransform.localScale = Vector3.one;;
		}
		if((scaleTimer - Time.time) < 0.5f)
		{
			myTransform.localScale = newSacale;
		}	
		if((scaleTimer - Time.time) < 0.4f)
		{
			myTransform.localScale = Vector3.one;;
		}
		if((scaleTimer - Time.time) < 0.3f)
		{
			myTransform.localScale = newSacale;
		}	
		if((scaleTimer - Time.time) < 0.2f)
		{
			myTransform.localScale = Vector3.one;
		}
	}	
}

public void StartTeleporter()
{
	scaleTimer = Time.time + 1;
}
}
