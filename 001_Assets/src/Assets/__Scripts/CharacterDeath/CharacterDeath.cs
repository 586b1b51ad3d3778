/*
 * Handles a character's death, branching on characterPointers.healthScript.isNpc. For an NPC, Die
 * schedules destruction or recycling after delay, can start the ragdoll, hides the target marker
 * and shadow, and may drop loot. For the player, Die starts the death effect and shows the
 * game-over menu after delay. The ragdoll uses the launch force set by SetLaunchForce. It adds the
 * explosion force only when SetRagdollExplosionForce was called after SetLaunchForce. Bone poses
 * captured in Awake are restored by ToggleRagdoll(false), so pooled NPCs come back with a reset
 * skeleton.
 */
using UnityEngine;
using System.Collections;

public class CharacterDeath : MonoBehaviour {
	
	public PreAllocatedObject preAllocationManager; //prefab reclycler
	public float delay = 2.5f;
	public bool DestroyOnDeath = false;
	public bool reclycleOnDeath = true;
	
	public int[] lootIDs;
	public float lootProbability;
	public string pickupPoolTag;
	
	/// <summary>
	/// SetLaunchForce normalizes the vector, so this factor alone sets the magnitude of the push on
	/// each ragdoll part.
	/// </summary>
	private float launchForceMultiplier = 230;
	
	private PreAllocatedObjectManager  pickupPool;
	private Transform myTransform;
	
	public Rigidbody[] ragdollParts; //ragdoll parts array
	public Transform ragdollRoot; //ragdoll root for activation
	private  Vector3[] ragdollInitialPosition; //ragdoll transform local
	private  Quaternion[] ragdollInitialRotation;
	private  Transform[] ragdollTransforms;
	private  GameObject[] ragdollGameObjects;
	public bool activateRagdollOnDeath = false; // if activate on death
	
	private  Vector3 launchForce; //ko vector
	private SplashDamageInfo ragdollExplosionForce;
	private bool killedByExplosion = false;
	public MeshRenderer neckHoleFill;
	
	private LayerMask ragdollActiveMask;
	private LayerMask ragdollDeactiveMask;
	
	public CharacterPointers characterPointers;
	
	public void SetCharacterPointers(CharacterPointers charPointers)
	{
		characterPointers = charPointers;	
	}
	
	[ContextMenu("SetCharacterPointers")]
	void GetCharacterPointers()
	{
		characterPointers = GetComponent<CharacterPointers>();
	}
	
	
	public void Awake()
	{
		if (!characterPointers)
			GetCharacterPointers();
		
		// characterPointers must be resolved by this point, because the NPC check below reads its
		// healthScript even when myTransform falls back to this object's own Transform.
		if (characterPointers)
		{
			myTransform = characterPointers.characterTransform;
		}
		else
		{
			myTransform = GetComponent<Transform>();
		}
		//Ragdoll prepare
		if (characterPointers.healthScript.isNpc)
		{
			// All four arrays share the index i of ragdollParts, and they are filled only for
			// NPCs.
			ragdollInitialPosition = new Vector3[ragdollParts.Length]; //setup all initial transform settings for later reset
			ragdollInitialRotation = new Quaternion[ragdollParts.Length];
			ragdollTransforms = new Transform[ragdollParts.Length];
			ragdollGameObjects = new GameObject[ragdollParts.Length];
			for (int i = 0; i < ragdollParts.Length; i++)
			{
				ragdollGameObjects[i] = ragdollParts[i].gameObject;
				ragdollTransforms[i] = ragdollParts[i].transform;
				ragdollInitialPosition[i] = ragdollTransforms[i].localPosition;
				ragdollInitialRotation[i] =  ragdollTransforms[i].localRotation;
			}
			
			// NameToLayer returns a layer index, not a bitmask; the index is later assigned
			// straight to GameObject.layer.
			ragdollActiveMask = LayerMask.NameToLayer("CharacterModel");
			ragdollDeactiveMask = LayerMask.NameToLayer("IgnoreAllCollision");
		}
		
		ragdollExplosionForce = new SplashDamageInfo();
		ToggleRagdoll(false);
	}
	
	public void OnEnable()
	{
		// Re-enabling a pooled NPC turns off its neck fill and resets its ragdoll, so the NPC
		// reappears intact.
		if (characterPointers.healthScript.isNpc) // always destory ragdoll in pre allocated enemyes
		{
			if (ragdollParts != null && neckHoleFill)
			{
				neckHoleFill.enabled = false;
				ToggleRagdoll(false);				
			}
		}
	}
	
	public void ResetObject()
	{
		characterPointers.characterGroundFX.ShowShadow();	
	}
	
	void Start () {
		if (!characterPointers.healthScript.isNpc)
			return; 
		
		// The global loot pool is tried first and a tagged object second; if neither is found,
		// pickupPool stays null and DropLoot returns early.
		pickupPool = GlobalPointers.Instance.lootPool;
		
		if (!pickupPool)
		{
			GameObject statMan = GameObject.FindGameObjectWithTag(pickupPoolTag);
			if (statMan)
			{
				pickupPool =  statMan.GetComponent<PreAllocatedObjectManager>();	
			}
		}
	}
	
	public void Die()
	{
		if (characterPointers.healthScript.isNpc)
		{
			// DestroyOnDeath takes priority over reclycleOnDeath; when both are false, the NPC
			// body stays in the scene.
			if (DestroyOnDeath)
				Invoke("DestroyCharacter", delay);
			else if (reclycleOnDeath)
				Invoke("ReclycleCharacter", delay);
			
			if (Debug.isDebugBuild)
			{
				Debug.DrawRay(myTransform.position, launchForce, Color.magenta); //debug LF
			}
			
			if (activateRagdollOnDeath)
			{
				StartCoroutine(ActivateRagdollCoroutine());
			}
			
			characterPointers.targetController.Hide();
			characterPointers.characterGroundFX.HideShadow();
			
			DropLoot();
		}
		else
		{
			GlobalPointers.Instance.deathEffect.StartDeathEffect();
			
			Invoke("ShowGameOverMenu", delay);
		}
		
		characterPointers.characterAnimation.StopFootPrints();
	}		
	
	void ShowGameOverMenu()
	{
		GlobalPointers.Instance.gameUI.gameOverMenu.ShowGameOverMenu();
	}
	
	public void ReclycleCharacter()
	{
		//disable neck blocker
		if (characterPointers.interiorSombreroRenderer != null)
			characterPointers.interiorSombreroRenderer.enabled = false;
		// The neck fill is hidden before the object goes back to the pool.
		neckHoleFill.enabled = false;
		
		preAllocationManager.ReclycleObject();
	}
	
	void DestroyCharacter()
	{
		// Destroys the parent object, so nothing is destroyed when the character transform has no
		// parent.
		if (myTransform.parent)
			Destroy(myTransform.parent.gameObject);
	}
	
	void DropLoot()
	{
		if (lootIDs.Length <= 0 || pickupPool == null)
			return;
		
		// lootProbability is a percentage: a value of 25 drops loot on about one death in four.
		float lootProbCheck = Random.Range(0, 100.0f);
		if (lootProbCheck <= lootProbability)
		{
			// The integer Range excludes its upper bound, so any loot index can be picked. IDs 0
			// to 2 drop nothing while the matching weapon slot still holds its starting weapon;
			// the roll is not repeated.
			int lootIdx = Random.Range(0, lootIDs.Length);
			
			//only spawn weapons that are not starting weapons...
			switch (lootIDs[lootIdx])
			{
			case 0: //shotgun
				if (LoadSaveController.Instance.gameData.weaponPaths[1] == "StartingShotgun")
					return;
				break;
			case 1: //gatling
				if (LoadSaveController.Instance.gameData.weaponPaths[2] == "StartingGattlingGun")
					return;
				break;
			case 2: //grenade
				if (LoadSaveController.Instance.gameData.weaponPaths[3] == "StartingGrenadeWeapon")
					return;
				break;
			}
			
			// A pool returning null simply drops nothing.
			GameObject loot = pickupPool.GetObject(lootIDs[lootIdx]);
			if (loot)
			{
				loot.transform.position = myTransform.position;
			}
		}
	}
	
	/* RAGDOLL */
	//Activation
	public void ToggleRagdoll(bool state)
	{
		// Passing true activates the root hierarchy, makes the bodies dynamic and pushes them.
		// Passing false zeroes launchForce and puts every part back at its captured local pose,
		// asleep and kinematic.
		if (ragdollRoot && state)
		{
			RecursiveDeepActivation.SetActivateRecursivelyDeep(ragdollRoot, state); //activate ragdoll root
			neckHoleFill.enabled = true;
			if (characterPointers.interiorSombreroRenderer != null)
				characterPointers.interiorSombreroRenderer.enabled = true;			
		}
		
		for (int i = 0; i < ragdollParts.Length; i++ )
		{	
			ragdollParts[i].isKinematic = !state;
			ragdollParts[i].useGravity = state;
			// Kinematic trigger colliders keep inactive parts from colliding physically.
			ragdollParts[i].collider.isTrigger = !state;
			if (state)
			{
				ragdollParts[i].AddForce(launchForce * launchForceMultiplier);
				ragdollGameObjects[i].layer = ragdollActiveMask;
			}
			else
			{
				launchForce = Vector3.zero; //reset ko vector
				ragdollTransforms[i].localPosition = ragdollInitialPosition[i]; // reset transform
				ragdollTransforms[i].localRotation = ragdollInitialRotation[i];
				ragdollParts[i].Sleep(); // end movement
			}
		}
	}	
	
	public void SetRagdollExplosionForce(SplashDamageInfo damageInfo)
	{
		ragdollExplosionForce = damageInfo;
		killedByExplosion = true;
	}
	
	/// <summary>
	/// Physics is switched on one frame after the root is activated. The character object is
	/// deactivated a frame after that, which leaves the ragdoll in its place.
	/// </summary>
	IEnumerator ActivateRagdollCoroutine()
	{
		if (ragdollRoot)
		{
			RecursiveDeepActivation.SetActivateRecursivelyDeep(ragdollRoot, true); //activate ragdoll root
			neckHoleFill.enabled = true;
			if (characterPointers.interiorSombreroRenderer != null)
				characterPointers.interiorSombreroRenderer.enabled = true;			
		}
		
		yield return null;
		
		for (int i = 0; i < ragdollParts.Length; i++ )
		{		
			ragdollParts[i].isKinematic = false;
			ragdollParts[i].useGravity = true;
			ragdollParts[i].collider.isTrigger = false;
			ragdollParts[i].AddForce(launchForce * launchForceMultiplier);	
			
			if (killedByExplosion)
			{
				ragdollParts[i].AddExplosionForce(ragdollExplosionForce.force, ragdollExplosionForce.position, 
					ragdollExplosionForce.radius, ragdollExplosionForce.upForce);
			}
			ragdollGameObjects[i].layer = ragdollActiveMask;
		}
		
		yield return null;
		//disable skin renderer
		characterPointers.characterGameObject.active = false;
		// Zeroing the force makes a later AddExplosionForce push nothing, even though
		// killedByExplosion stays true until SetLaunchForce runs.
		ragdollExplosionForce.force = 0;
	} 
	
	/// <summary>
	/// Only the direction is kept: (3,0,4) becomes (0.6,0,0.8), and with the multiplier each part
	/// gets (138,0,184). This also clears the explosion flag, so for an explosion death
	/// SetRagdollExplosionForce must come after this call.
	/// </summary>
	public void SetLaunchForce(Vector3 force)
	{
		killedByExplosion = false;
		launchForce = force;
		launchForce.Normalize();
	}
	
	[ContextMenu("Reset Ragdoll")] //edit mode ragdoll reset
	void DissableRagdoll()
	{
		ToggleRagdoll(false);
	}
	
	/// <summary>
	/// Cancelling invokes stops a pending recycle, destroy or game-over call from running after
	/// destruction.
	/// </summary>
	void OnDestroy()
	{
		preAllocationManager = null;
		pickupPool = null;
		myTransform = null;
		StopAllCoroutines();
		CancelInvoke();
	}
}
