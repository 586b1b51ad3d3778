/*
 * A weapon that throws molotovs from its own projectile pool. Each throw is gated by rateOfFire,
 * swaps the visible weapon and locks firing for a second.
 */
using UnityEngine;

public class Molotov : Weapon {
	
	public GlobalAmmunitionManager localPool;
	
	/// <summary>
	/// With parent set to null, the pool no longer moves with the weapon.
	/// </summary>
	protected override void InitWeapon() {		
		if( localPool ) {
			ammoManager = localPool;
			
			Transform currentTransform = ( ( Transform ) localPool.GetComponent( typeof( Transform ) ) );
			currentTransform.parent = null;
			currentTransform.position = new Vector3( -100, -10, -100 );
			currentTransform.localScale = Vector3.one;
			currentTransform.localRotation = Quaternion.identity;
			
			localPool.gameObject.SetActiveRecursively( true );
		}
	}
/*gen docs
@Update FireSpecial
Lanza un tipo de proyectil que hace daño en área.
gen*/
	public override void FireSpecial(CharacterAnimation charAnim) {
		if( weaponManager == null)
			return;
		// With rateOfFire 2 and a last throw at 10, the next throw is allowed from time 12 on.
		if( Time.time >= lastFireTime + rateOfFire ) {
			if( weaponManager.isNpc == false )
				GameState.Instance.molotovConsecutiveKills = 0;
			// Needs at least four entries in weapons, and index 3 is shown for the throw.
			weaponManager.weapons[ 0 ].HideWeapon();
			weaponManager.weapons[ 1 ].HideWeapon();
			weaponManager.weapons[ 2 ].HideWeapon();
			weaponManager.weapons[ 3 ].ShowWeapon();
			
			lastFireTime = Time.time;
			
			weaponManager.LockFireForSeconds( 1 );
			
			charAnim.SendMessage( "PlayShootMolotovAnim" );
			StartFireProcedure();
			if( !infiniteAmmo && bulletCount <= 0 ) {
				weaponManager.MolotovIsOutOfAmmo();
			}
			
			SendMessageUpwards( "MolotovFired", SendMessageOptions.DontRequireReceiver );
			
			readyToFire = false;
			Invoke( "SetWeaponReadyState", rateOfFire );
		}
	}
}
