/*
 * Makes the object blink through its required BlinkRenderer each time Damage is called.
 */
using UnityEngine;

[ RequireComponent( typeof( BlinkRenderer ) ) ]
public class BlinkOnHit : MonoBehaviour {
	
	private BlinkRenderer blinkRenderer;
	// Use this for initialization
	void Start () {
		blinkRenderer = GetComponent<BlinkRenderer>();
	}
	
	public void Damage()
	{
		blinkRenderer.DoBlink();	
	}
}
