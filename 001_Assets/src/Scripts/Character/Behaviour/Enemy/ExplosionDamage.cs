using UnityEngine;

public class SplashDamageInfo {
	public float damage;
	public float force;
	public Vector3 position;
	public float radius;
	public float upForce;
	public string layerSource;
}

public class ExplosionDamage : MonoBehaviour {

	public float radius = 6.0f;
	public float maxDamage = 100.0f;
	public float power = 600.0f;
	public Vector3 explosionOffset;
	public LayerMask damageMask;		//select which layers will get the damage when colliders are within the explosion radius

	private Transform myTransform;

	private Vector3 explosionPos;
	private Collider[] colliders;
	private bool hitPlayer = true;		//by default, explosions can hit the player
	private int barrilLayer;
	private string layerSource;

	//Initialize local data members
	public void Awake() {
		myTransform = (Transform)GetComponent( typeof( Transform ) );
		barrilLayer = LayerMask.NameToLayer( "Barril" );
	}

	// Apply the explosion damage and then the explosion force
	private void Explosion() {
		// Damage must run first because it fills explosionPos and colliders, which the force pass
		// reads.
		ApplyExplosionDamage();
		ApplyExplosionForce();
	}

	/// <summary>
	/// Only the exact string "Player" turns player damage off. Any other value turns it back on.
	/// </summary>
	private void LayerSource( string layer ) {
		layerSource = layer;
		hitPlayer = true;
		if( layer == "Player" ) {
			hitPlayer = false;
		}
	}
	
	private void ApplyExplosionDamage() {
		explosionPos = myTransform.position + explosionOffset;
		colliders = Physics.OverlapSphere( explosionPos, radius, ( int )damageMask );
		
		float currentMaxDamage = maxDamage;

		SplashDamageInfo splashInfo = new SplashDamageInfo();
		
		foreach (Collider hit in colliders) {
			if (!hit) {
				continue;
			}

			bool hitEnemy = hit.tag == "Enemy";

			if ( (hit.tag == "Player" && hitPlayer) || hitEnemy ) {
				// Damage falls linearly from full at the centre to zero at the radius, measured to
				// the hit's transform. With distance 3, radius 6 and maxDamage 100 the hit takes
				// 50, or about 16.7 for enemy on enemy.
				float distance = Vector3.Distance( hit.transform.position, explosionPos );
				
			    // The hit.collider is within the explosion sphere -what percentage of maximum damage is taken?
				float dmgPerc = 1.0f - Mathf.Clamp01( distance / radius );
				
				// Multiply the damage calculated in the previous line by the maximum damage value
				dmgPerc *= currentMaxDamage;
				
					//enemy to enemy hit damage is reduced to a third
					if( hitEnemy && layerSource == "Enemy" ) {
						dmgPerc /= 3;
					}
					
					// One SplashDamageInfo is reused for every collider, so its fields are
					// overwritten by later hits in this pass.
					splashInfo.damage = dmgPerc;
					splashInfo.force = power;
					splashInfo.position = explosionPos;
					splashInfo.radius = radius;
					splashInfo.upForce = 3;
					splashInfo.layerSource = layerSource;
					hit.gameObject.SendMessage( "ApplySplashDamage", splashInfo, SendMessageOptions.DontRequireReceiver  );
					//and notify the character
					hit.gameObject.SendMessage( "Explosion", SendMessageOptions.DontRequireReceiver );
					hit.gameObject.SendMessage( "EnterHitState", SendMessageOptions.DontRequireReceiver );
			}
		}
	}
	
	private void ApplyExplosionForce() {
		foreach( Collider hit in colliders ) {
			if( !hit ) {
				continue;
			}

			Rigidbody rigidB = hit.rigidbody;
			if( rigidB ) {
				// A radius of 0 applies the full power at any distance, and 20 is the upwards
				// modifier. Every rigidbody in the sphere is pushed, whatever its tag.
				rigidB.AddExplosionForce( power, explosionPos, 0, 20 );
			}
		}
	}

	void OnDrawGizmosSelected() {
		Gizmos.color = Color.red;
		if( myTransform ) {
			Gizmos.DrawWireSphere( myTransform.position + explosionOffset, radius );
		}
	}
}
