/*
 * Blinks a renderer by repeatedly hiding it and showing it again after blinkAmplitude seconds;
 * each cycle lasts blinkFrequency plus blinkAmplitude.
 */
using UnityEngine;

public class BlinkRenderer : MonoBehaviour {
	
	public Renderer objectRenderer;
	
	public float blinkFrequency = 0.5f;
	public float blinkAmplitude = 0.5f;
	
	
	// Use this for initialization
	void Start () {
		if(!objectRenderer) {
			objectRenderer = renderer;
		}
	}
	
	public void StartBlinking() {
		// Example: 0.5 and 0.5 give a one-second cycle, hidden for half of it.
		InvokeRepeating("DoBlink", 0f, blinkFrequency + blinkAmplitude);
	}
	
	public void StopBlinking() {
		CancelInvoke("DoBlink");
	}
	
	public void DoBlink() {
		DeActivateRenderer();
		
		Invoke("ActivateRenderer", blinkAmplitude);
	}
	
	void ActivateRenderer() {
		objectRenderer.enabled = true;
	}
	
	void DeActivateRenderer() {
		objectRenderer.enabled = false;
	}
}
