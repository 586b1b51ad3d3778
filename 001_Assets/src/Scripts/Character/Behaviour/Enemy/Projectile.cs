/*
 * A pooled projectile that is reused rather than destroyed. GlobalAmmunitionManager calls Init,
 * SetAmmunitionManager and DeactivateProjectile while building its pool, calls ActivateProjectile
 * in GetBullet, and takes the projectile back through RecycleBullet. The shooter calls
 * ShootProjectile to start the lifetime timer. A collision with a layer in damageMask sends
 * HitWithProjectile to the target. Exploding emits the effect, sends Explosion, and then goes
 * through KillProjectile and ResetProjectile back to the pool.
 */
using UnityEngine;

public class ProjectileHitInfo {
	public int stunPower = 1;
	public float power;
	public Vector3 hitPosition;
	public Vector3 force;
	public bool crit;
	public string layerSource;
}

public class Projectile : MonoBehaviour {

	public LayerMask damageMask;
	public float maxLifetime = 3.0f;
	public float power = 30.0f;
	public bool applyDamageOnHit = true;
	public bool explodeOnImpact = true;
	public bool killWhenOffscreen;				//bullets will commit suicide if they are outside the camera's view frustum
	public ParticleEmitter particleEffect;
	public bool broadcastMessage = true;			//otherwise it'll use SendMessage
	public bool SendExplosionMessage;			//disable this if you DON'T want an explosion message to this gameobject's hierarchy
	public bool explodeOnTimeout;				//will explode the bullet when the lifetime timer runs out instead of just destroying the object
	public Renderer bulletRenderer;

	private GlobalAmmunitionManager ammoManager;
	private int bulletID;
	private GameObject myGameObject;
	private Transform myTransform;
	private Rigidbody myRigidbody;
	/// <summary>
	/// A single instance is reused for every hit, so a receiver that keeps the reference sees it
	/// overwritten by the next hit.
	/// </summary>
	private ProjectileHitInfo hitInfo;		//will be sent as a hit message;
	private WeaponEffect effect;
	private BillboardSimple billboard;

	private LayerMask startingDamageMask;
	private float startingPower;

	private bool initialized;
	private ExplosionDamage explosionScript;

	/// <summary>
	/// The pool may already have called Init, and the initialized flag keeps it from running twice.
	/// </summary>
	void Start() {
		if( !initialized ) {
			Init();
		}
		explosionScript = ( ExplosionDamage )GetComponent( typeof( ExplosionDamage ) );
	}

	/// <summary>
	/// Needs a Rigidbody on the same object. It records power so Reset can restore it, and it
	/// leaves the body kinematic until ActivateProjectile.
	/// </summary>
	public void Init() {
		initialized = true;
		myGameObject = gameObject;
		myTransform = ( Transform )GetComponent( typeof( Transform ) );
		myRigidbody = ( Rigidbody )GetComponent( typeof( Rigidbody ) );
		billboard = ( BillboardSimple )GetComponent( typeof( BillboardSimple ) );
		myRigidbody.isKinematic = true;
		hitInfo = new ProjectileHitInfo();
		effect = GetComponent(typeof(WeaponEffect))  as WeaponEffect;
		
		startingDamageMask = LayerMask.NameToLayer( "Everything" );
		startingPower = power;

		if( !bulletRenderer ) {
			bulletRenderer = ( Renderer )GetComponent( typeof( Renderer ) );
		}
	}
	
	public Transform GetTransform() {
		return myTransform;
	}

	public GameObject GetGameObject() {
		return myGameObject;
	}

	public Rigidbody GetRigidbody() {
		return myRigidbody;
	}

	//FUNCTIONS ********************
	public void SetWorldPosition( Vector3 worldPosition ) {
		myTransform.position = worldPosition;
	}
	
	void Reset() {
		damageMask = startingDamageMask;
		power = startingPower;
	}

	public void SetAmmunitionManager( GlobalAmmunitionManager manager, int idOfBullet ) {
		ammoManager = manager;
		bulletID = idOfBullet;
	}
			
	public GlobalAmmunitionManager GetAmmunitionManager() {
		return ammoManager;
	}

	/// <summary>
	/// Lifetime starts here, not at activation; with the default maxLifetime of 3 the timeout fires
	/// three seconds after this call.
	/// </summary>
	public void ShootProjectile() {
		Invoke( "bulletTimeOut", maxLifetime );
	}
	
	/// <summary>
	/// Cancelling the pending timeout matters here, or a bullet already back in the pool would be
	/// recycled again when the timer fired.
	/// </summary>
	private void KillProjectile() {
		CancelInvoke( "bulletTimeOut" );
		ResetProjectile();
	}
	
	/// <summary>
	/// With explodeOnTimeout set, DoExplosion ends in KillProjectile, so both branches return the
	/// bullet to the pool.
	/// </summary>
	private void bulletTimeOut() {
		if( explodeOnTimeout ) {
			DoExplosion();
		}
		else {
			ResetProjectile();
		}
	}

	/// <summary>
	/// Without an ammunition manager nothing is recycled and the projectile stays where it is.
	/// </summary>
	private void ResetProjectile() {
		if( particleEffect ) {
			particleEffect.ClearParticles();
		}
		if( ammoManager ) {
			ammoManager.RecycleBullet( this, bulletID );
		}
	}

	//messages *********************
		
	void OnCollisionEnter( Collision collision ) {
		//activate damage mechanisms whenever the collision is a registered layer for the bullet
		//damage layers are defined per-bullet, so each NPC / Player shooting can have their own configuration
		int layerFilter = 1 << collision.gameObject.layer & damageMask.value;
		
		// Shift binds tighter than &. On layer 8 the test is 256 & mask, which is nonzero only if
		// the mask includes layer 8.
		if( layerFilter != 0 ) {
			hitInfo.power = power;
			hitInfo.hitPosition = myTransform.position;
			// The negated relative velocity points along the projectile's motion into the target.
			Vector3 force = -collision.relativeVelocity;
			hitInfo.force = force;
			
			if( applyDamageOnHit ) {
				collision.gameObject.SendMessage( "HitWithProjectile", hitInfo, SendMessageOptions.DontRequireReceiver );
			}
			// When the bullet does not explode on impact, its own hierarchy gets a Hit message,
			// which a TimeBomb uses to start its fuse.
			if( !explodeOnImpact ) {
				myGameObject.BroadcastMessage( "Hit", SendMessageOptions.DontRequireReceiver );
			}
		}

		// This check is outside the layer filter, so the bullet explodes on any collision, even
		// with layers it does not damage.
		if( explodeOnImpact ) {
			DoExplosion();
		}
	}

	void OnBecameInvisible() {
		if( killWhenOffscreen ) {
			// Active and non-kinematic means the bullet is in flight; pooled bullets are kinematic
			// and are left alone.
			if( myGameObject.active && !myRigidbody.isKinematic ) {
				KillProjectile();
			}
		}
	}

	public void ActivateProjectile() {
		if( !myGameObject ) {
			myGameObject = gameObject;
		}
		myRigidbody.isKinematic = false;
		bulletRenderer.enabled = true;
		if( particleEffect ) {
			particleEffect.enabled = true;
		}
		if( billboard ) {
			billboard.enabled = true;
		}
	}

	public void DeactivateProjectile() {
		if( !myGameObject ) {
			myGameObject = gameObject;
		}
		myRigidbody.isKinematic = true;
		bulletRenderer.enabled = false;
		if( particleEffect ) {
			particleEffect.enabled = false;
		}
		if( billboard ) {
			billboard.enabled = false;
		}
		// Listeners such as TimeBomb cancel their pending explosion on this message.
		SendMessage( "BulletRecycle", SendMessageOptions.DontRequireReceiver );
	}

	/// <summary>
	/// explosionScript is only found in Start, so calls made before Start do nothing.
	/// </summary>
	public void SetExplosionDamage( float damage ) {
		if( explosionScript ) {
			explosionScript.maxDamage = damage;
		}
	}

	public void DoExplosion() {
		if(effect)
			effect.EmitEffect();
		if( SendExplosionMessage ) {
			if( broadcastMessage ) {
				myGameObject.BroadcastMessage( "Explosion", SendMessageOptions.DontRequireReceiver );
			}
			else {
				myGameObject.SendMessage( "Explosion", SendMessageOptions.DontRequireReceiver );
			}
		}
		KillProjectile();
	}
}
