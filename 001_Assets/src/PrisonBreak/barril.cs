using UnityEngine;
using System.Collections;

public class Barril : MonoBehaviour {

	public float moveForce = 5;
	private Transform myTransform;
	/// <summary>
	/// True while idle or once an explosion has started. ResetObject sets it to false to arm the
	/// barrel.
	/// </summary>
	private bool messageApplyDamage = true;
	private PreAllocatedObject preAllocationManager;
	private Vector3 vecForce;
	private bool hitWithProjectile;
	public int[] lootIDs;	//an array of loot drops to award on destruction
	public float lootProbability;
	public string pickupPoolTag;
	public AudioSource sonidoBarril;
	PreAllocatedObjectManager pickupPool;
	float explosionTimer;
	RadarTargetController radarTargetController;
	
	void Awake()
	{
		myTransform = GetComponent<Transform>();
		preAllocationManager = GetComponent<PreAllocatedObject>();
		radarTargetController = GetComponent<RadarTargetController>();
	}
	
	void Start()
	{
		//get references
		pickupPool = GlobalPointers.Instance.lootPool;
		if(!pickupPool)
		{	
			//try to find it manually
			GameObject tempGameObject = GameObject.FindGameObjectWithTag(pickupPoolTag);
			if(tempGameObject)
			{
				pickupPool = tempGameObject.GetComponent<PreAllocatedObjectManager>();
			}
		}
	}
	

	void Update ()
	{
		// A barrel not hit within 10 seconds of ResetObject is recycled, and it is still counted.
		if(Time.time > explosionTimer && !messageApplyDamage)
		{
			ResetBarril();
			messageApplyDamage = true;
		}
		
		// Mutes the rolling sound while the game is paused with timeScale 0.
		if (Time.timeScale == 0) {
			sonidoBarril.mute = true;
		} 
		else {
			sonidoBarril.mute = false;
		}
	}
	
	void StartMove ()
	{
		sonidoBarril.Play();
		
		// With moveForce 5, the spin is 75 around the local up axis, and the velocity is 5 units
		// per second along the negative right axis.
		rigidbody.AddTorque (myTransform.up*moveForce*15, ForceMode.VelocityChange);
		
		rigidbody.velocity = vecForce * -moveForce;
	}
	
	void OnCollisionEnter(Collision collision)
	{
		//if it hits the player or another barril, start an explosion timer
		if(!messageApplyDamage && (collision.gameObject.layer == LayerMask.NameToLayer ("Barril") || collision.gameObject.layer == LayerMask.NameToLayer ("Player")))
		{
			messageApplyDamage = true;
			StartCoroutine("ExplosionBarril");
		}
	}
	
	IEnumerator ExplosionBarril()
	{
		gameObject.SendMessage("EmitEffect", SendMessageOptions.DontRequireReceiver);
		yield return null;
		ResetBarril();
	}
	
	void Explosion()
	{
		// hitWithProjectile makes score and loot count once per life. ResetObject clears it.
		if (hitWithProjectile == false)
		{
			PunteriaBarril.score++;
			DropLoot();
			ResetBarril();
		}
		
		hitWithProjectile = true;
	}
	
	void ApplySplashDamage(float damage)
	{
		gameObject.SendMessage("ApplyDamage", damage);
	}
	
	private void ResetBarril()
	{
		// Every end of a barrel's life passes through here and adds to PunteriaBarril.count,
		// whether it was shot, collided or timed out.
		PunteriaBarril.count++;
		radarTargetController.Die();
		preAllocationManager.ReclycleObject();
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
	}
	
	//to be called externally
	void ResetObject()
	{
		// The launch direction is read one frame later, in VectorForce.
		StartCoroutine("VectorForce");
		//stop barril in it's place
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		hitWithProjectile = false;
		//give the player some extra time to start the torpedo
		explosionTimer = Time.time + 10;
		messageApplyDamage = false;
	}
	
	IEnumerator VectorForce ()
	{	
		yield return null;
		vecForce = myTransform.right;
		vecForce.Normalize();
		StartMove();
	}
	
	void DropLoot()
	{
		//do we actually have any loots to give?
		if(lootIDs.Length > 0 && pickupPool != null)
		{
			// lootProbability is a percentage: 25 drops loot about one time in four.
			if(Random.Range(0f,100f) <= lootProbability)
			{
				// Int Random.Range excludes the maximum, so every index of lootIDs can be picked.
				int currentIndex = Random.Range(0,lootIDs.Length);
				//get an object from the preallocated pool
				PreAllocatedObject preAllocated = pickupPool.GetPreallocatedObject(lootIDs[currentIndex]);
				//set it's position
				if(preAllocated)
				{
					preAllocated.SetPosition(myTransform.position);
				}
			}	
		}
	}
}
