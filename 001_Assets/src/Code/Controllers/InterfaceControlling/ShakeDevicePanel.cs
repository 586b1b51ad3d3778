/*
 * Brings the panel in and starts a new Shake on the device image each time it is shown. Hiding
 * stops the shake, if one was started, before dismissing the panel.
 */
using UnityEngine;

public class ShakeDevicePanel : MonoBehaviour {
	public UIPanel panel;
	public PackedSprite deviceImage;
	Shake deviceImageShake;
	
	public void ShowShakeDevice() {
		panel.BringIn();
		deviceImageShake = new Shake();
		deviceImageShake.Start(deviceImage.gameObject, new Vector3(-0.2f, -0.2f, -0.2f), 10, -2, 0);
	}
	
	public void HideShakeDevice() {
		if(deviceImageShake != null)
			deviceImageShake.Stop();
		panel.Dismiss();
	}
}
