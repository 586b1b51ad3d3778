using UnityEngine;

public class BlinkFlare : MonoBehaviour {
	
	
	/// <summary>
	/// Only max is initialised to 1; min and time start at 0.
	/// </summary>
	public float min, time, max = 1f;
	
	// Use this for initialization
	void Start () {
	}
	
	public void StartBlinking() {
	}
}
