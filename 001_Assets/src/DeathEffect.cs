/*
 * Toggles a grayscale camera filter and half-speed slow motion for a death sequence. Awake calls
 * StopDeathEffect so that whichever effects are enabled start switched off, at normal speed.
 */
using UnityEngine;

public class DeathEffect : MonoBehaviour {

	public bool grayscale = false; 							//when enabled, convert the camera colors to grayscale.
	public GrayscaleEffect grayscaleEffect;
	public bool slowMotion = true;
	
	void Awake(){
		StopDeathEffect();
	}
	
	public void StartDeathEffect(){
		if(grayscale)
			grayscaleEffect.enabled = true;
		
		if(slowMotion)
			Time.timeScale = 0.5f;
	}
	
	public void StopDeathEffect(){
		if(grayscale)
			grayscaleEffect.enabled = false;
		
		if(slowMotion)
			Time.timeScale = 1f;
	}
}
