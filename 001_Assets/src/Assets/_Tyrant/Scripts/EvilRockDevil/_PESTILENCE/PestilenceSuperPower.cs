/*
 * Runs the Pestilence boss's health-triggered super power with the same threshold walk as the
 * other bosses, but as a coroutine that makes the boss invincible and idle, repeats a laugh clip
 * and spawns four pooled ghosts. After the first threshold the ghosts appear on the boss and slide
 * sideways for 2 seconds; after later ones they stand at spawnPoints around the player and get a
 * teleporter flash. The phase ends only when pestilenceSpawnPoints has counted four Die messages
 * and sends SuperPowerEnd back.
 */
using UnityEngine;
using System.Collections;

public class PestilenceSuperPower : MonoBehaviour {

public PreAllocatedObjectManager preAllocatedObjectManager;
public float[] healthToSuperPower;
public Transform pestilenceSpawnPoints;
public Transform[] spawnPoints;
public float smoothLookAtSpeed= 3;

private int 	currentHealthToSuperPower;
private bool	attackTarget;

private Transform playerTrans;
private Transform myTransform;
private Enemy enemy;
private WeaponManager weaponManager;
private EnemyController enemyController;
private Health health;
private AnimationController animationController; 
private CharacterAnimation characterAnimation;
private Actor cowboyActor;
private AIFollow aiFollow;
	
private Transform spawn0;
private Transform spawn1;
private Transform spawn2;
private Transform spawn3;
	
private CharacterController spawn0Controller;
private CharacterController spawn1Controller;
private CharacterController spawn2Controller;
private CharacterController spawn3Controller;
	
private float moveGhostTimer;

private bool smoothLookAt;
private bool canAttack;

public CharacterPointers characterPointers;

[ContextMenu("SetCharacterPointers")]
void GetCharacterPointers()
{
	characterPointers = GetComponent<CharacterPointers>();
}

void Awake()
{
	if (!characterPointers)
	{
		GetCharacterPointers();
	}
	
	myTransform 		= characterPointers.characterTransform;
	enemy				= characterPointers.enemyAIScript;
	weaponManager 		= characterPointers.weaponManager;
	enemyController 	= characterPointers.enemyController;
	health				= characterPointers.healthScript;
	animationController = characterPointers.animationController;
	characterAnimation 	= characterPointers.characterAnimation;
	cowboyActor	 		= characterPointers.actor;
	aiFollow			= characterPointers.aiFollow;
}
	
	// Use this for initialization
void Start () 
{
	playerTrans = GameObject.FindWithTag("Player").transform;
		
	if (healthToSuperPower.Length != 0)
	{
		currentHealthToSuperPower = healthToSuperPower.Length-1;
	}	
	
	if(pestilenceSpawnPoints)
	{
		// Parenting the spawn-point root to the player makes the linecasts in SpawnGhost start
		// just above the player wherever they stand.
		pestilenceSpawnPoints.parent 		= playerTrans;
		pestilenceSpawnPoints.localPosition = new Vector3(0, 0.1f, 0);
	}
	
	if(GameState.Instance.difficulty == GameState.DIFFICULY.HARD)
	{
		for(int i = 0; i < healthToSuperPower.Length; i++)
		{
			healthToSuperPower[i] = healthToSuperPower[i] * 3;
		}
	}

}
	

IEnumerator StartAttack()
{
	weaponManager.enabled = false;
	yield return new WaitForSeconds(0.3f);	
	weaponManager.enabled = true;
	canAttack = true;
}
	
void Update ()
{	
	// SuperPowerEnabled sets only the animation's cinema mode, so this block keeps running during
	// a power; the health clamp and index decrement keep it from retriggering.
	if(!cowboyActor.cinemaMode)
	{
		if(!canAttack) return;

		if(!attackTarget && health.health < health.maxHealth)
		{
			enemy.ChangeType(Enemy.EnemyType.AttackTarget);
			attackTarget = true;
		}
		if(currentHealthToSuperPower >= 0 && health.health <= healthToSuperPower[currentHealthToSuperPower])
		{	
			health.health = healthToSuperPower[currentHealthToSuperPower] - 1; 	
			health.UpdateProgressBar();
			StartCoroutine("SuperPower");
		}
		if(moveGhostTimer > Time.time)
		{
			// For 2 seconds after MoveGhost the ghosts slide along the boss's right axis: 0 and 2
			// to the left, 1 and 3 to the right, with ghosts 2 and 3 at twice the speed of 0 and
			// 1.
			spawn0Controller.SimpleMove(myTransform.right.normalized * -1);
			spawn1Controller.SimpleMove(myTransform.right.normalized * 1);
			spawn2Controller.SimpleMove(myTransform.right.normalized * -2);
			spawn3Controller.SimpleMove(myTransform.right.normalized * 2);
		}
	
		if(smoothLookAt && playerTrans)
		{	
			Vector3 targetForward  = (playerTrans.position - myTransform.position);
			targetForward.Normalize();
			myTransform.rotation  =  Quaternion.Slerp(myTransform.rotation ,Quaternion.LookRotation(targetForward),Time.deltaTime*smoothLookAtSpeed);
		}
	}
}

IEnumerator SuperPower()
{
	pestilenceSpawnPoints.gameObject.active = true;
	
	SmoothLookAt(true);
	
	currentHealthToSuperPower--;
	
	SuperPowerEnabled(false);
	
	animationController.Play(3);
	
	audio.Play();
	
	// Ghosts are held back until one full Enemy_RisaMalo clip has played; the laugh then repeats
	// every clip length until SuperPowerEnd cancels it.
	float animLength = animationController.animation.GetClip("Enemy_RisaMalo").length;
	yield return new WaitForSeconds(animLength);
	InvokeRepeating("RisaRepeat", 0, animLength);
	
	pestilenceSpawnPoints.SendMessage("ShowGhosts",gameObject);
	
	// Equal to Length - 2 only right after the first power, e.g. with three thresholds the index
	// goes 2 to 1, so only the first phase gets moving ghosts.
	if(currentHealthToSuperPower == healthToSuperPower.Length - 2)
		{	
		SpawnGhost(0,1);
		SpawnGhost(1,1);
		SpawnGhost(2,1);
		SpawnGhost(3,1);
		
		MoveGhost();	
	}
	else
	{
		SpawnGhost(0,2);
		SpawnGhost(1,2);
		SpawnGhost(2,2);
		SpawnGhost(3,2);
		
		Teleporter();
	}

}

void RisaRepeat()
{
	animationController.Play(3);
}
	
void SpawnGhost(int value, int numPower)
{
	// Each ghost's controller transform goes into slot value (0 to 3), which Update and Teleporter
	// then use.
	GameObject spawnObj = preAllocatedObjectManager.GetObject(0);
	
	
	EnemyPointers pointers = spawnObj.GetComponent<EnemyPointers>();
	pointers.characterControllerTransform.gameObject.active = true;
	Transform spawnTransform = pointers.characterControllerTransform;
	
	switch (value)
	{
		case 0:
		spawn0 = spawnTransform;
		spawn0Controller = spawn0.GetComponent<CharacterController>();
		break;
		case 1:
		spawn1 = spawnTransform;
		spawn1Controller = spawn1.GetComponent<CharacterController>();
		break;
		case 2:
		spawn2 = spawnTransform;
		spawn2Controller = spawn2.GetComponent<CharacterController>();
		break;
		case 3:
		spawn3 = spawnTransform;
		spawn3Controller = spawn3.GetComponent<CharacterController>();
		break;		
		
	}
		
	if(numPower == 1)
	{
		spawnTransform.position = new Vector3(myTransform.position.x, 1.1f, myTransform.position.z);
		spawnTransform.forward 	= myTransform.forward;
	}
	else
	{
		RaycastHit hit;
		// If something lies between the player and the spawn point, the ghost goes to the hit
		// point instead; spawnPoints needs at least four entries here.
		if(Physics.Linecast(pestilenceSpawnPoints.position, spawnPoints[value].position,out hit))
		{
			spawnTransform.position = hit.point;	
		}
		else
		{
			spawnTransform.position = spawnPoints[value].position;
		}
		
		spawnTransform.forward 	= spawnPoints[value].forward;
	}
	
	Health childHealth = spawnTransform.GetComponent<Health>();
	// Registers pestilenceSpawnPoints, the object that counts Die messages toward SuperPowerEnd,
	// with each ghost's Health.
	childHealth.RegisterObjectListener(pestilenceSpawnPoints.gameObject);
}
	
void MoveGhost()
{
	moveGhostTimer = Time.time + 2;
}
	
void Teleporter()
{
	spawn0.SendMessage("SpawnTeleporter");
	spawn1.SendMessage("SpawnTeleporter");
	spawn2.SendMessage("SpawnTeleporter");
	spawn3.SendMessage("SpawnTeleporter");
}

/// <summary>
/// Passing false stops firing and movement, disables AI and controller and makes the boss
/// invincible; true undoes all of it.
/// </summary>
void SuperPowerEnabled(bool value)
{
	weaponManager.SetCanFireFlag(value);
	weaponManager.NPCFireToggle(value);
	characterAnimation.cinemaMode = !value;
	aiFollow.StopForce();
	
	enemy.enabled 			= value;
	enemyController.enabled = value;
	health.invincible = !value;
}

void SuperPowerEnd()
{
	SuperPowerEnabled(true);
	
	SmoothLookAt(false);
	
	CancelInvoke("RisaRepeat");
}
void SmoothLookAt(bool value)
{
	smoothLookAt = value;
}

void Die()
{
}
}
