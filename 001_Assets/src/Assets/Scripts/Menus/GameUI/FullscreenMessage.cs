using UnityEngine;

///<summary>
///Big centered text over the game (e.g. a chapter title on a state setup), hidden again after a few seconds.
///</summary>
public class FullscreenMessage : MonoBehaviour {
	
	public UIPanel messagePanel;
	public SpriteText centerMessage;
	private const float showTime = 3f;
	
	public void SetCenterMessage(string message) {
		centerMessage.Text = message;
	}
	
	public void ShowMessage() {
		messagePanel.BringIn();
		CancelInvoke("HideMessage");
		Invoke("HideMessage", showTime);
	}
	
	void HideMessage() {
		messagePanel.Dismiss();
	}
}
