/*
 * Pooled barrel that, after each reset, rolls along its negative right axis and sends itself
 * ApplyDamage(1000) on hitting a barrel or the player, or after 3 seconds; player projectile hits
 * may drop loot from the pickup pool.
 */
using UnityEngine;
using System.Collections;

public class WarBarrel : MonoBehaviour
{
public float moveForce = 5;

private Transform myTransform;
private PreAllocatedObject preAllocationManager;
private Vector3 vecForce;
private bool hitWithProjectile;
private bool messageApplyDamage = true;

private float explosionTimer;


public int[]				lootIDs;
public float				lootProbability;
public string 				pickupPoolTag;
private PreAllocatedObjectManager pickupPool;
public ExplosionDamage 		molotovExplosionDamage;

private HitObject 			hitObject;

public AudioSource sonidoBarril;


void Awake()
{
	myTransform 		= GetComponent<Transform>();
	preAllocationManager= GetComponent<PreAllocatedObject>();
	hitObject			= GetComponent<HitObject>();
}

void Start()
{
	pickupPool = GlobalPointers.Instance.lootPool;
	
	if (!pickupPool)
	{
		GameObject poolObj = GameObject.FindGameObjectWithTag(pickupPoolTag);
		if (poolObj)
		{
			pickupPool = poolObj.GetComponent<PreAllocatedObjectManager>();
		}
	}
	
	// Explosion damage scales with the level difficulty and doubles again on hard, e.g. 50 × 2 × 2
	// = 200.
	molotovExplosionDamage.maxDamage = molotovExplosionDamage.maxDamage * GlobalPointers.Instance.levelStateController.levelDifficuly;
	
		if(GameState.Instance.difficulty == GameState.DIFFICULY.HARD)
	{
		molotovExplosionDamage.maxDamage = molotovExplosionDamage.maxDamage * 2;
	}

}	
	/*tiempo de explosion del barril*/
void Update()
{
	
	// messageApplyDamage limits the timed 1000 damage to once per reset.
	if(Time.time > explosionTimer && 
		!messageApplyDamage)
	{
		myTransform.SendMessage("ApplyDamage", 1000f);
		messageApplyDamage = true; 
	}
	if(Time.timeScale == 0)
	{
		sonidoBarril.mute = true;
	}
	else
	{
		sonidoBarril.mute = false;	
	}
}

	
void StartMove()
{		
		rigidbody.velocity = vecForce * -moveForce;
		
		sonidoBarril.Play();
}

void OnCollisionEnter(Collision collision) 
{
	if(collision.gameObject.layer == LayerMask.NameToLayer("Barril") || collision.gameObject.layer == LayerMask.NameToLayer("Player"))
	{
		hitObject.canDestroy		= true;
		myTransform.SendMessage("ApplyDamage", 1000f);
	}
}
	
IEnumerator Explosion()
{
	yield return null;
	// hitWithProjectile, cleared in ResetObject, makes the recycle happen once per reset even if
	// Explosion starts twice.
	if(!hitWithProjectile)
	{
		ResetBarril();
		hitWithProjectile = true;
	}
}
void ResetBarril()
{
	CancelInvoke("CanDestroyBarrel");
	hitObject.canDestroy		= false;
	preAllocationManager.ReclycleObject();
	rigidbody.velocity 			= Vector3.zero;
	rigidbody.angularVelocity 	= Vector3.zero;
}

void ResetObject()
{
	StartCoroutine("VectorForce");
	
		rigidbody.velocity 					= Vector3.zero;
		rigidbody.angularVelocity 			= Vector3.zero;
	hitWithProjectile 					= false;
	// Each reset allows 3 seconds before the timed damage and 1.3 seconds before
	// hitObject.canDestroy turns true.
	explosionTimer 			= Time.time + 3;
	
	messageApplyDamage 		= false;
	
	Invoke("CanDestroyBarrel", 1.3f);
}

void CanDestroyBarrel()
{
	hitObject.canDestroy = true;
}
IEnumerator VectorForce()
{	
	// Waits a frame before reading transform.right, so a rotation set after the reset in the same
	// frame is used; 0.8 s later StartMove sets velocity to moveForce along -right.
	yield return null;
	vecForce = transform.right;
	vecForce.Normalize();
	
	yield return new WaitForSeconds(0.8f);
		StartMove();
}

void HitWithProjectile (ProjectileHitInfo projectileInfo) 
{

	if(projectileInfo.layerSource == "Player") 
	{
		DropLoot();
	}
}

void DropLoot()
{
if (lootIDs.Length > 0 && pickupPool != null)
{
	// Example: lootProbability 25 drops loot on roughly a quarter of player hits; one of lootIDs
	// is picked uniformly.
	float randVal = Random.Range(0.0f, 100.0f);
	if (randVal <= lootProbability)
	{
		
		int index = Random.Range(0, lootIDs.Length);
		GameObject pickUpObj = pickupPool.GetObject(lootIDs[index]);
		if(pickUpObj)
		{
			pickUpObj.transform.position = myTransform.position;
		}
	}	
}

}
}
