/*
 * Switches an enemy's extra objects and ragdoll bones off after spawn, and back on when its
 * renderer becomes visible. Awake fills in missing local references. Start gathers the character's
 * scripts, through CharacterPointers when set or else from the enemy AI object, then waits one
 * frame before deactivating. On becoming visible, spawn invincibility is cleared a frame later.
 * Unless the character is dead, the root, the animation, the listed objects and the ragdoll are
 * then re-enabled. Cinema mode skips the visibility handling.
 */
using UnityEngine;
using System.Collections;

public class ToggleObjectsOnVisibility : MonoBehaviour
{

public bool toggleObjects = true;
public GameObject[] objects;
private float deactivationDelay = 0.2f;

public CharacterPointers characterPointers;

public Health healthController;
public Enemy enemyAiScript;
public CharacterAnimation characterAnimationScript;
public EnemyController enemyController;
public Renderer meshRenderer;
public Transform myTransform;
private CharacterDeath deathScript;
public Rigidbody myRigidbody;

private GameObject enemyRoot;
private Actor actorScript;
public bool deactivateOnStart = true;

	void Awake()
	{
		if(!characterPointers)
		{
			// When characterPointers is not assigned, enemyAiScript must be, or this lookup fails.
			characterPointers = enemyAiScript.gameObject.GetComponent<CharacterPointers>();
		}		
		
		if(!myTransform)
		{
			myTransform = GetComponent<Transform>();
		}
		
		if(!meshRenderer)
		{
			meshRenderer = GetComponent<Renderer>();
		}
		
		if(!myRigidbody)
		{
			myRigidbody = GetComponent<Rigidbody>();
		}
		
	}
	
	
	IEnumerator Start()
	{
		if(characterPointers)
		{
				enemyRoot = characterPointers.characterGameObject;
				enemyAiScript = characterPointers.enemyAIScript;
				characterAnimationScript = characterPointers.characterAnimation;
				enemyController = characterPointers.enemyController;
				deathScript = characterPointers.charDeathScript;
				actorScript = characterPointers.actor;
		}	
		else
		{
			if(enemyAiScript)
			{
				enemyRoot = enemyAiScript.gameObject;
			}
			if(!characterAnimationScript)
			{
				characterAnimationScript = enemyAiScript.gameObject.GetComponent<CharacterAnimation>();
			}
			if(!enemyController)
			{
				enemyController = enemyAiScript.gameObject.GetComponent<EnemyController>();
			}
	
			if(!deathScript)	
			{
				deathScript = enemyAiScript.gameObject.GetComponent<CharacterDeath>();
			}
			
			actorScript = enemyAiScript.gameObject.GetComponent<Actor>();	
		}
		
		// Waiting one frame lets the other Start methods run before the objects are switched off.
		yield return null;
		if(deactivateOnStart)
		{
			DeactivateObjects();
		}			
	}
	
	
	void OnBecameVisible()
	{
		if(actorScript.cinemaMode){	return;}
		
		StartCoroutine(ToggleHealthOn());

		// Invincibility is cleared even for a dead character; only the reactivation below is
		// skipped.
		if(healthController.CharacterIsDead())
		{
			return;
		}
		// toggle the enemy root and animations on
		if(enemyRoot)
		{	enemyRoot.active = true;	}
		
		if(characterAnimationScript)
		{	characterAnimationScript.enabled = true;	}
		
		// toggle the objects and ragdoll parts back on
		if(toggleObjects)
		{
			for(int i=0;i < objects.Length;++i)
			{
				objects[i].active = true;
			}
		}
		
		ToggleRagdollParts(true);
	}
	
	IEnumerator ToggleHealthOn()
	{
		// wait for the health component to check if it has spawn invincibility
		yield return null;
		
		// if this script is on the object that does not
		// register the character as dead, then 
		// garantee the dead object never becomes invincible
		if(healthController)
		{
		healthController.ToggleSpawnInvincibility(false);
		}
	}
	
	
	void OnBecameInvisible()
	{
		if(actorScript.cinemaMode){	return;}
	}
	
	private void DeactivateObjects()
	{
		if(toggleObjects)
		{
			for(int i=0;i < objects.Length;++i)
			{
				objects[i].active = false;
			}
		}
		
		ToggleRagdollParts(false);
	}
	
	private void ToggleRagdollParts(bool toggle)
	{
		// toggle the ragdoll bones off and on just to save performance
		if(deathScript)
		{
			if(toggle)
			{
				// Turning on re-enables this whole transform subtree, not just the listed ragdoll
				// parts.
				RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, toggle);
			}
			else
			{
				for(int i= 0; i < deathScript.ragdollParts.Length; i++)
				{
					// Skips the rigidbody this component holds, so that part stays active when the
					// others are switched off.
					if(deathScript.ragdollParts[i] != this.myRigidbody )
					{
					deathScript.ragdollParts[i].gameObject.active = toggle;
					}
				}		
			}
		}			
	}

}
