using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Ammunition {
	public GameObject prefab;
	public int bulletPoolSize;

	public ArrayList bulletPool;
}

public class GlobalAmmunitionManager : MonoBehaviour {
	public Ammunition[] ammoProfiles;
	public Vector3 startingPosition = new Vector3( -1000000, -100000, -100000 );

/*gen docs
@Section em Lanzador de Proyectiles

@Text Este objeto es el responsable de instanciar y destruir los proyectiles. Se
encarga de crear una lista de proyectiles a partir de unos prefabs, y los encola
para su reutilización.

@Section en Projectile Launcher

@Text This object is responsible for instantiating and destroying projectiles. It
takes care of creating a list of projectiles prefabs, which are then enqueued for
future use.

@EndSection
*/

	// FUNCTIONS **************************************************
	void Start() {
		for( int i = 0; i < ammoProfiles.Length; ++i ) {
			// Profiles with no prefab or a size of zero or less keep a null bulletPool, so
			// GetBullet must not be called with their index.
			if( ammoProfiles[ i ].prefab != null && ammoProfiles[ i ].bulletPoolSize > 0 ) {
				ammoProfiles[ i ].bulletPool = new ArrayList( ammoProfiles[ i ].bulletPoolSize );
			
				GameObject parentObj = new GameObject( ammoProfiles[ i ].prefab.name + "_Pool" );
				parentObj.transform.parent = transform;
				
				for( int j = 0; j < ammoProfiles[ i ].bulletPoolSize; ++j ) {
					GameObject poolObject = ( GameObject )Instantiate( ammoProfiles[ i ].prefab );
					poolObject.name += "_" + j;
					poolObject.transform.parent = parentObj.transform;
					poolObject.transform.position = startingPosition;
					
					// Every pooled prefab needs a Projectile. Init runs here, before its Start, so
					// DeactivateProjectile finds the rigidbody and renderer cached.
					Projectile projScript = ( Projectile )poolObject.GetComponent( typeof( Projectile ) );
					projScript.Init();
					projScript.SetAmmunitionManager( this, i );
					projScript.DeactivateProjectile();
					ammoProfiles[ i ].bulletPool.Add( projScript );
				}
			}
		}

		// Runs a single collection once all pools are built.
		System.GC.Collect();
	}

/* gen method
@Method null em Retorna un proyectil disponible de la pool. 
description
Retorna un proyectil disponible.

@Section param
@Param int em profileID ID del proyectil a retornar.
gen */

	public Projectile GetBullet( int profileID ) {
		// Hands out the oldest pooled bullet. It returns null when the pool is empty, and callers
		// must check for that.
		if( ammoProfiles[ profileID ].bulletPool.Count > 0 ) {
			Projectile bullet = ( Projectile )ammoProfiles[ profileID ].bulletPool[ 0 ];
			ammoProfiles[ profileID ].bulletPool.RemoveAt( 0 );
			bullet.ActivateProjectile();
			return bullet;
		}
		return null;
	}
	
/* gen method
@Method void em Recicla un proyectil. 
description
Pone el proyectil en la lista de los disponibles para su posterior uso.

@Section param
@Param Projectile em bullet Proyectil. 
@Param int em profileID ID del tipo del proyectil.
gen */

	public void RecycleBullet( Projectile bullet, int profileID ) {
		// Recycled bullets go to the back, so the pool cycles first in, first out.
		bullet.SetWorldPosition( startingPosition );
		bullet.DeactivateProjectile();
		ammoProfiles[ profileID ].bulletPool.Add( bullet );
	}
}
