/*
 * Wraps several child weapons as one weapon and fires them in turn. Setup calls are forwarded to
 * every pistol, while Fire uses only the current one. WeaponFired schedules a switch to the next
 * pistol after pistolChangeDelay.
 */
using UnityEngine;
public class DualPistol : Weapon {

	public Weapon[] pistols;
	public float pistolChangeDelay= 0.5f;

	int currentPistol = 0;

	public override void SetPointers() {
		for( int i = 0; i < pistols.Length; ++i ) {
			pistols[ i ].characterPointers = characterPointers;
			pistols[ i ].SetPointers();
		}
	}

	public override void Fire() {
		pistols[ currentPistol ].Fire();
	}
	
	/// <summary>
	/// Each call schedules its own switch, so two calls within the delay advance two pistols.
	/// </summary>
	public void WeaponFired( int param ) {
		 Invoke( "ChangePistol", pistolChangeDelay );
	}
	
	/// <summary>
	/// Wraps around to the first pistol; with two pistols the index goes 0, 1, 0.
	/// </summary>
	private void ChangePistol() {
		currentPistol++;
		if( currentPistol >= pistols.Length )
			currentPistol = 0;
	}
	
	public override void ShowWeapon() {
		for( int i = 0; i < pistols.Length; ++i ) {
			pistols[ i ].ShowWeapon();
		}
	}

	public override void HideWeapon() {
		StopAllCoroutines();
		for( int i = 0; i < pistols.Length; ++i ) {
			pistols[ i ].HideWeapon();
		}
	}

	/// <summary>
	/// Each pistol takes rate of fire and power from this weapon's current level settings, not from
	/// the fireRate and firePower arguments. The cartridge is split by integer division: 12 gives 6
	/// each, 13 gives 6. Each pistol also starts with a full cartridge.
	/// </summary>
	public override void SetWeaponParams( float fireRate, float firePower, float critChance ) {
		for( int i = 0; i < pistols.Length; ++i ) {
			pistols[ i ].SetWeaponParams( weaponLevelSettings[ weaponLevel ].rateOfFire,
																	  weaponLevelSettings[ weaponLevel ].power,
																	  critChance );
			pistols[ i ].critMultiplier = this.critMultiplier;
			pistols[ i ].cartridgeSize = this.cartridgeSize / 2;
			pistols[ i ].readyBulletCount = pistols[ i ].cartridgeSize;
			pistols[ i ].reloadDelay = reloadDelay;
			pistols[ i ].reloadSpeed = reloadSpeed;
			pistols[ i ].reloadSoundFX = reloadSoundFX;
		}
	}

	/// <summary>
	/// This weapon is parented to the given bone. Each pistol is attached to the attachment point
	/// picked by its own parentBoneIndex.
	/// </summary>
	public override void AttachWeaponToBone(Transform bone)
	{
		if( !myTransform ) {
			myTransform = ( Transform )GetComponent( typeof( Transform ) );
		}
		parentBone = bone;
		if( prop ) {
			propTransform.parent = parentBone;
			propTransform.localPosition = positionOffset;
			propTransform.localEulerAngles = rotationOffset;
		}
		else {
			myTransform.parent = parentBone;
			myTransform.localPosition = positionOffset;
			myTransform.localEulerAngles = rotationOffset;
		}

		for( int i = 0; i < pistols.Length; ++i ) {
			pistols[ i ].AttachWeaponToBone( characterPointers.attachmentPoints[ pistols[ i ].parentBoneIndex ] );
		}
	}

	public override void SetCurrentLevelParams() {
		rateOfFire = weaponLevelSettings[ weaponLevel ].rateOfFire;
		power = weaponLevelSettings[ weaponLevel ].power;
		critChance = weaponLevelSettings[ weaponLevel ].critChance;
	}

	public override void InactiveWeaponUpdate() {
		for( int i = 0; i < pistols.Length; ++i ) {
			pistols[ i ].InactiveWeaponUpdate();
		}
	}
}
