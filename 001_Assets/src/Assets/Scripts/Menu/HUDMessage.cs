/*
 * Shows, hides and sets the text of a HUD message panel, and moves that text in depth. Any scene
 * load hides the panel.
 */
using UnityEngine;

public class HUDMessage : MonoBehaviour {

    public UIPanel messagePanel;
    public SpriteText messageText;
    private Transform messageTransform;

	// Use this for initialization
	void Start () {
        // The transform is cached here, so MoveBack and MoveFront need Start to have run first.
        messageTransform = messageText.GetComponent<Transform>();
	}


    public void ShowHUDMessage() {
        messagePanel.BringIn();
    }

    public void HideHUDMessage() {
        messagePanel.Dismiss();
    }

    public void SetHUDMessage(string message) {
        messageText.Text = message;
    }

    public void MoveBack() {
        // Only z changes, to 100 here and to 0 in MoveFront, while x and y are kept.
        messageTransform.localPosition = new Vector3(messageTransform.localPosition.x, messageTransform.localPosition.y,100);
    }

    public void MoveFront() {
        messageTransform.localPosition = new Vector3(messageTransform.localPosition.x, messageTransform.localPosition.y, 0);
    }

    private void OnLevelWasLoaded(int levelId) {
        HideHUDMessage();
    }
}
