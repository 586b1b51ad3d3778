/*
 * When a multi-explosion starts, waits hideDelay seconds, then turns off every listed renderer to
 * hide the object.
 */
using UnityEngine;

public class DeathOfWar : MonoBehaviour 
{

	public Renderer[] warRenderers;
	public float hideDelay;
	
	void MultiExplosionStarted()
	{
		this.Invoke("HideWar", hideDelay);
	}
	
	
	void HideWar()
	{
		for(int i = 0; i < warRenderers.Length; i++)	
		{
			warRenderers[i].enabled = false;
		}
	}
}
