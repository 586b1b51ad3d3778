/*
 * Runs the Famine boss's health-triggered super power. Update compares health with
 * healthToSuperPower, walking the array from its last entry down. Each crossing calls SuperPower,
 * which freezes the boss in cinema mode and starts SuperPowerTimer. After a 2-second wind-up, that
 * coroutine opens a 15-second window in which LaunchMolotov throws a pooled molotov at the player
 * once a second. Hits in the window drain two 500-point pools in HitWithProjectile, leading to a
 * dizzy spell and then one 1000-damage hit, and SuperPowerFin restores normal combat when the
 * window closes.
 */
using UnityEngine;
using System.Collections;

public class FamineSuperPower : MonoBehaviour
{
	
public PreAllocatedObjectManager preAllocatedObjectManager;
public float[] healthToSuperPower;
public float smoothLookAtSpeed= 3;

private Transform myTransform;
	
private int currentHealthToSuperPower;

private bool	attackTarget;

private Enemy				enemy;
private EnemyController 	enemyController;
private Health				health;
private AnimationController animationController;
private WeaponManager		weaponManager;
private CharacterAnimation 	characterAnimation;
private Actor				cowboyActor;
private AIFollow			aiFollow;

/// <summary>
/// Projectile power absorbed in a window before the boss turns dizzy; refilled to 500 by Dizzy,
/// SuperPowerTimer and SuperPowerFin.
/// </summary>
private float				dizzyHealth = 500;
private float				dizzyHealthPower = 500;

private bool				smoothLookAt;
private Transform 			smoothLookAtTarget;
private float				superPowerTimer;

public  Transform spawnPoint;
private bool	canAttack;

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
	enemyController 	= characterPointers.enemyController;
	health				= characterPointers.healthScript;
	animationController = characterPointers.animationController;
	weaponManager 		= characterPointers.weaponManager;
	characterAnimation	= characterPointers.characterAnimation;
	cowboyActor			= characterPointers.actor;
	aiFollow			= characterPointers.aiFollow;
	

}	
	
// Use this for initialization
void Start () 
{
	
	smoothLookAtTarget = GameObject.FindWithTag("Player").transform;
		
	if (healthToSuperPower.Length != 0)
	{
		// Thresholds are used from the last entry down to index 0, so the largest health value
		// belongs at the end.
		currentHealthToSuperPower = healthToSuperPower.Length-1;
	}
		
	if(GameState.Instance.difficulty == GameState.DIFFICULY.HARD)
	{
		// On hard every threshold is tripled, e.g. 600 becomes 1800, so each power triggers at
		// three times the health.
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
	// SuperPower turns actor cinema mode on through BossInTrench, so this block, and with it any
	// retrigger, stays off until SuperPowerFin.
	if(!cowboyActor.cinemaMode)
	{
		if(!canAttack) return;
		
		if(!attackTarget && health.health < health.maxHealth)
		{
			enemy.ChangeType(Enemy.EnemyType.AttackTarget);
			attackTarget = true;
		} 
		
		// Example: thresholds {300, 600} start at index 1; health 590 is clamped to 599 and
		// SuperPower moves the index to 0, so the next power waits for 300 or less.
		if(currentHealthToSuperPower >= 0 && health.health <= healthToSuperPower[currentHealthToSuperPower])
		{	
			health.health = healthToSuperPower[currentHealthToSuperPower] - 1;
			health.UpdateProgressBar();
			SuperPower();
		}
	}
	
	if(smoothLookAt && smoothLookAtTarget)
	{	
		Vector3 targetForward = (smoothLookAtTarget.position - myTransform.position);
		targetForward.Normalize();
		myTransform.rotation  =  Quaternion.Slerp(myTransform.rotation ,Quaternion.LookRotation(targetForward),Time.deltaTime*smoothLookAtSpeed);
	}
		
}

void SuperPower()
{
	audio.Play();
	
	currentHealthToSuperPower--;

	SuperPowerGoTrench(false);
	
	StartCoroutine("SuperPowerTimer");
	
	BossInTrench(false);
}

void HitWithProjectile(ProjectileHitInfo projectileInfo)
{
	if(superPowerTimer > Time.time)
	{
		if(!dizzy)
		{
			dizzyHealth -= projectileInfo.power;
		}
		else
		{
			dizzyHealthPower -= projectileInfo.power;
		} 
		
		// dizzyHealthPowerStart blocks new dizzy spells once DizzyHit has run in this window; e.g.
		// six 100-power hits take dizzyHealth from 500 to -100.
		if(dizzyHealth < 0 && !dizzy && !dizzyHealthPowerStart)
		{
			dizzy = true;
			StartCoroutine("Dizzy");
		}
		
		if(dizzyHealthPower < 0 && !dizzyHealthPowerStart)
		{
			dizzyHealthPowerStart = true;
			StartCoroutine("DizzyHit");
		}

		health.EnterHitState();
		
	}	
}

	
private bool 	dizzy;
private bool 	dizzyHealthPowerStart;
IEnumerator Dizzy()
{
	dizzyHealthPower = 500;
	animationController.Play(4);
	yield return new WaitForSeconds(4);
	dizzy 		= false;
	dizzyHealth = 500;
}
			
IEnumerator DizzyHit()
{
	// Health is off during the power, so it is switched on for the 1000 damage and off again a
	// frame later if the window is still open.
	health.enabled = true;
	health.ApplyDamage(1000);
	yield return null;
	if(superPowerTimer > Time.time)
	{
		health.enabled = false;
	}
}


void SuperPowerGoTrench(bool value)
{
	enemyController.enabled = value;
	health.enabled = value;
}
IEnumerator SuperPowerTimer()
{
	SmoothLookAt(true);

	animationController.Play(0);

	weaponManager.HideAllWeapons();
	
	yield return new WaitForSeconds(2);

	superPowerTimer = Time.time + 15f;
	StartCoroutine("LaunchMolotov");
	
	dizzyHealthPowerStart = false;
	
	dizzyHealth = 500;
}

void BossInTrench (bool value)
{
	enemy.enabled = value;
	aiFollow.StopForce();
	characterAnimation.cinemaMode = !value;
	cowboyActor.cinemaMode = !value;
}

void SuperPowerFin()
{
	SmoothLookAt(false);
	SuperPowerGoTrench(true);
	BossInTrench (true);
	
	weaponManager.ShowCurrentWeapon();
	enemy.ChangeType(Enemy.EnemyType.Attack);
	
	dizzy = false;
	dizzyHealth = 500;
	dizzyHealthPower = 500;
}

void SmoothLookAt(bool value)
{
	smoothLookAt = value;
}

IEnumerator LaunchMolotov()
{
	// Dizzy only skips a throw; the once-a-second loop runs on, about 15 throws per window, until
	// the timer check fails and SuperPowerFin runs.
	if(!dizzy)
	{
		animationController.Play(3);
	
		SpawnMolotov(spawnPoint,smoothLookAtTarget);
	}
	
	yield return new WaitForSeconds(1);
	
	if(superPowerTimer > Time.time)
	{
		StartCoroutine("LaunchMolotov");
	}
	else
	{
		SuperPowerFin();
	}
}
			
void SpawnMolotov(Transform emitter, Transform target)
{
	GameObject spawnObj = preAllocatedObjectManager.GetObject(0);
	if (spawnObj)
	{
		spawnObj.transform.position = emitter.position;
		spawnObj.transform.forward	= emitter.forward;
		spawnObj.SendMessage("SetEmitter", emitter);
		spawnObj.SendMessage("SetTarget", target);
	}
}
			
void Die()
{
}
}
