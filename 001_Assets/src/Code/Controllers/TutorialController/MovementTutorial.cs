/*
 * On start, hides the weapon and explosive buttons, the ammunition indicators, the menu toggle,
 * the life bar and the health pack, leaving the joysticks. On end, restores them in the same
 * order.
 */
using UnityEngine;

public class MovementTutorial : Tutorial {
	
	public override void TutorialStarted() {
		GlobalPointers.Instance.playerHUD.weaponButon1.Hide(true);
		GlobalPointers.Instance.playerHUD.weaponButon2.Hide(true);
		GlobalPointers.Instance.playerHUD.weaponButon3.Hide(true);
		GlobalPointers.Instance.playerHUD.CurrentExplosiveButton.Hide(true);
		// Deactivates each indicator root with all of its children.
		GlobalPointers.Instance.playerHUD.hudBullets.bulletsParent.SetActiveRecursively(false);
		GlobalPointers.Instance.playerHUD.hudBullets.shellsParent.SetActiveRecursively(false);
		GlobalPointers.Instance.playerHUD.hudBullets.heatIndicatorParent.SetActiveRecursively(false);
		GlobalPointers.Instance.menuController.HideMenuToggle();
		GlobalPointers.Instance.playerHUD.lifebarRoot.SetActiveRecursively(false);
		GlobalPointers.Instance.playerHUD.HideHealthPack();
	}
	
	public override void TutorialEnded() {
		GlobalPointers.Instance.playerHUD.weaponButon1.Hide(false);
		GlobalPointers.Instance.playerHUD.weaponButon2.Hide(false);
		GlobalPointers.Instance.playerHUD.weaponButon3.Hide(false);
		GlobalPointers.Instance.playerHUD.CurrentExplosiveButton.Hide(false);
		GlobalPointers.Instance.playerHUD.hudBullets.bulletsParent.SetActiveRecursively(true);
		GlobalPointers.Instance.playerHUD.hudBullets.shellsParent.SetActiveRecursively(true);
		GlobalPointers.Instance.playerHUD.hudBullets.heatIndicatorParent.SetActiveRecursively(true);
		GlobalPointers.Instance.menuController.ShowMenuToggle();
		GlobalPointers.Instance.playerHUD.lifebarRoot.SetActiveRecursively(true);
		// The health pack is shown again only if healthPackUnlocked is set.
		if(GlobalPointers.Instance.playerHUD.healthPackUnlocked)
			GlobalPointers.Instance.playerHUD.ShowHealthPack();
	}
}
