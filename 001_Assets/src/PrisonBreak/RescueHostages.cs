/*
 * Decrements numHostages on each Rescue call and sends GiveReward to this object when the count
 * reaches zero or below.
 */
using UnityEngine;

public class RescueHostages : MonoBehaviour {
	
	public int numHostages = 0;
	
	[System.Serializable]
	public class HostageTarget
	{
		public Transform target;
		private bool wasRescued = false;
		
		public bool WasRescued
		{
			get{return wasRescued;}
			set{wasRescued = value;}
		}
	}
	

	/// <summary>
	/// Per-hostage records with a rescued flag; Rescue does not read them.
	/// </summary>
	public HostageTarget[] hostageTarget;
	
	public void Rescue()
	{
		numHostages--;
		if(numHostages <= 0)
		{
			SendMessage("GiveReward");
		}
	}
}
