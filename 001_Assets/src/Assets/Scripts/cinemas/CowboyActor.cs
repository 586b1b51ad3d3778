/*
 * Fills the Actor animation hooks with named cowboy clips and adds gun, fall, dive and laugh
 * actions for cinema scripts. The gun actions use weapon slot 0, and dying, falling or diving
 * hides the ground shadow.
 */
using UnityEngine;

public class CowboyActor : Actor {
	
	public void FireGun() {
		weaponManager.currentWeapon = 0;
		weaponManager.ShowCurrentWeapon();
		BroadcastMessage("FireWeapon");
	}
	
	public void AimPistol() {
		weaponManager.currentWeapon = 0;
		weaponManager.ShowCurrentWeapon();
		
		// Only for a revolver is the firing pose shown at time 1.0 and the weapon's parent bone
		// turned to a fixed angle; any other weapon is just shown.
		if(weaponManager.weapons[0].weaponTYPE == Weapon.WEAPON_TYPE.REVOLVER) {
			animController.ShowFrame("Dispara_1Pistola", 1.0f);
			weaponManager.weapons[0].parentBone.transform.localEulerAngles = new Vector3(0.0f, 320.0f, 0.0f);
		}
	}
	
	public override void PlayTalkingAnimation() {
		animController.animation.CrossFade("Cowboy_Hablando");
	}
	
	public override void StopTalkingAnimation() {
		animController.animation.Stop("Cowboy_Hablando");
	}
	
	public override void PlayIdleAnimation() {
		animController.animation.CrossFade("Cowboy_idle2");
	}
	
	public override void StopIdleAnimation() {
		animController.animation.Stop("Cowboy_idle2");
	}
	
	public override void PlayDieAnimation() {
		animController.animation.Play("Muerte_01");
		characterPointers.characterGroundFX.HideShadow();
	}
	
	public void FallOnBack() {
		PlayAnimation(3);
		characterPointers.characterGroundFX.HideShadow();
	}
	
	public void Dive() {
		PlayAnimation(3);
		characterPointers.characterGroundFX.HideShadow();	
	}
	
	public void Laugh() {
		audio.Play();
		animController.animation.CrossFade("Enemy_RisaMalo");	
	}
	
	public override void KillActor() {
		PlayDieAnimation();
		StopLookat();
		healthScript.Kill();
		
		// Persistent actors are reparented under the level state controller.
		if(persistent)
			characterPointers.characterTransform.parent = GlobalPointers.Instance.levelStateController.transform;	
	}
}
