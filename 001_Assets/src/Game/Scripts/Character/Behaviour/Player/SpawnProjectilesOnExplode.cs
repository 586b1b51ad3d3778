using UnityEngine;

/*gen docs
@Section em Cluster de Proyectiles

@Text Dispara un cluster de proyectiles desde su punto de origen. Este
script debe ser añadido al prefab del proyectil que interfiere con el
entorno y dispara otros proyectiles en todas las direcciones y sentidos.

@Section en Projectile Cluster

@Text Spawns a cluster of projectiles from its position of origin.
This script must be attached to the projectile prefab that when it
interacts with the environment, spawns various projectiles others
into all directions and senses.

@EndSection
------
Esta clase hereda de *MonoBehaviour*.
----
gen*/

public class SpawnProjectilesOnExplode : MonoBehaviour {

	public Projectile triggeringProjectile;
	public int projectileID;
	public GlobalAmmunitionManager ammunitionManager;
	public Vector2 spreadForce;
	public float upForce;
	public int projectileCount = 4;
	
/* gen vars
@Section tab Variables Privadas

@Section em Variables privadas
gen */

	private Transform myTransform;

	void Start() {
		myTransform = ( Transform )GetComponent( typeof( Transform ) );
	}
	
	/*gen messages
	@Section tab Mensajes

	@Section em Mensajes
	gen */
	
/* gen method
@Method void em Explosion 

Crea los proyectiles. 
description
Se encarga de instanciar los respectivos proyectiles y le asigna a cada uno
la posición a la que correponde.
gen */
	void Explosion() {
		SpawnProjectiles();
	}
	
	/*gen functions
	@Section tab Funciones

	@Section em Funciones
	gen */
	
/* gen method
@Method null em SpawnProjectiles

Crea una lista de proyectiles. 

@Section param
gen */
	private void SpawnProjectiles() {
		// Each of the projectileCount iterations takes one bullet from the triggering projectile's
		// manager. When that pool is empty the bullet is null and the shot is skipped, so fewer
		// may spawn.
		for( int i = 0; i < projectileCount; ++i ) {
			Projectile bullet = triggeringProjectile.GetAmmunitionManager().GetBullet( projectileID );
			if( bullet ) {
				bullet.SetWorldPosition( myTransform.position );
				// Child shots inherit the triggering projectile's damage layers.
				bullet.damageMask = triggeringProjectile.damageMask;
				// The direction is random, then y is replaced by upForce and x and z are scaled.
				// For example, (0.6, -0.8, 0) with spreadForce (200, 200) and upForce 300 gives
				// (120, 300, 0).
				Vector3 force = Random.onUnitSphere;
				force.y = upForce;
				force.x *= spreadForce.x;
				force.z *= spreadForce.y;
				bullet.GetRigidbody().AddForce( force );
				// Any ExplosionDamage on the child then skips the player.
				bullet.SendMessage( "LayerSource", "Player" );
			}
		}
	}
}
