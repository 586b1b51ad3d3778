/*
 * When the dialog ends, asks the player whether to replay the barrel minigame. On Yes it hides the
 * dialog interaction and reactivates the minigame trigger. DialogOkButtonPress is private and
 * reached by name.
 */
using UnityEngine;

public class RetryPunteriaBarrilDialog : MonoBehaviour {
	
	public GameObject miniGameTrigger;
	public GameObject dialogInteraction;

	void DialogOver()
	{
		GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Do you wish to polish your skills against the barrels one more time?",gameObject);
		GlobalPointers.Instance.gameUI.messageDialog.SetOkButtonLabel("Yes");
		GlobalPointers.Instance.gameUI.messageDialog.SetCancelButtonLabel("No");
		GlobalPointers.Instance.gameUI.messageDialog.DisableHideOnTap();
	}
	
	private void DialogOkButtonPress()
	{
		dialogInteraction.SetActiveRecursively(false);
		miniGameTrigger.SetActiveRecursively(true);
	}
}
