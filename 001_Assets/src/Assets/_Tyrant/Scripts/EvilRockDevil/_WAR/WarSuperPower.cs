/*
 * Runs the War boss's health-triggered super power. Each threshold crossing starts enemyWaves,
 * disables the controller and health, and sends the boss to one of the first two trenches, which
 * is switched on. When the boss enters the trench, its SuperPowerTrench trigger calls
 * SuperPowerTimer and BossInTrench, which hold the boss invincible in place. After 2 seconds a
 * 15-second window opens in which Update starts LaunchBarrel cycles that carry a pooled barrel,
 * then fire. SuperPowerFin restores normal combat afterwards.
 */
using UnityEngine;
using System.Collections;

public class WarSuperPower : MonoBehaviour {
	
public PreAllocatedObjectManager preAllocatedObjectManager;
public Transform spawnTransform;
public float[] healthToSuperPower;
public float smoothLookAtSpeed= 9;

private Transform myTransform;
	
private int 		currentHealthToSuperPower;
private Enemy 		enemy;
private EnemyController 	enemyController;
private Health		health;
private AnimationController animationController;
private WeaponManager		weaponManager;
private CharacterAnimation 	characterAnimation;
private Actor				cowboyActor;
private AIFollow			aiFollow;
	
private bool		smoothLookAt;
private Transform 	smoothLookAtTarget;
private float		superPowerTimer;
private bool		launchBarrel;

public SpawnPoint	spawnPoint;
	
public GameObject[] trench;
private int currentTrench;

private bool canAttack;

public CharacterPointers characterPointers;

private ProjectileHitInfo hitInfo;
public    EnemyWaves		enemyWaves;

[ContextMenu("SetCharacterPointers")]
void GetCharacterPointers()
{
	characterPointers = GetComponent<CharacterPointers>();
}

bool pickUpBarrel;

void Awake()
{
	hitInfo = new ProjectileHitInfo();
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
		currentHealthToSuperPower = healthToSuperPower.Length-1;
	}	
	
	if(trench.Length > 0)
	{
		for(int i = 0; i < trench.Length; i++)
		{
			// Every trench starts inactive and is activated only when SuperPower picks it.
			trench[i].active = false;
		}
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
	
	if(!cowboyActor.cinemaMode)
	{
		if(!canAttack) return;
		
		// Example: thresholds {400, 800} start at index 1; health 790 clamps to 799 and triggers
		// the trench run. BossInTrench changes only the animation's cinema mode, so the clamp and
		// decrement stop repeats.
		if(currentHealthToSuperPower >= 0 && health.health <= healthToSuperPower[currentHealthToSuperPower])
		{	
			health.health = healthToSuperPower[currentHealthToSuperPower] - 1; 
			health.UpdateProgressBar();
			SuperPower();
		}

		if(smoothLookAt && smoothLookAtTarget)
		{
			Vector3 targetForward  = (smoothLookAtTarget.position - myTransform.position);
			targetForward.Normalize();
			myTransform.rotation  =  Quaternion.Slerp(myTransform.rotation ,Quaternion.LookRotation(targetForward),Time.deltaTime*smoothLookAtSpeed);
		}
		
		
		// launchBarrel is cleared here and set again by LaunchBarrel, so only one cycle runs at a
		// time.
		if(superPowerTimer > Time.time && launchBarrel)
		{
			StartCoroutine("LaunchBarrel");
			launchBarrel = false;
		}
		
		// While held, the barrel follows spawnTransform each frame.
		if(pickUpBarrel)
		{
			spawnObj.transform.position = spawnTransform.position;
		}
	}
}

void SuperPower()
{
	audio.Play();
	
	if(enemyWaves)
	{
		enemyWaves.BeginWaves();
	}
	
	currentHealthToSuperPower--;

	SuperPowerGoTrench(false);
	
	enemy.ChangeType(Enemy.EnemyType.GoToTarget);
	// Random.Range excludes its upper bound, so only trench 0 or 1 is chosen; trench needs at
	// least two entries.
	currentTrench = Random.Range(0,2);
	enemy.goToTarget = trench[currentTrench].transform;
	trench[currentTrench].active = true;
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
	
	launchBarrel = true;
}
void BossInTrench (bool value)
{
	enemy.enabled = value;
	aiFollow.StopForce();
	characterAnimation.cinemaMode = !value;
	
	spawnPoint.enabled = !value;
	weaponManager.SetCanFireFlag(value);
	weaponManager.NPCFireToggle(value);
	
	health.invincible = !value;
	
	// Health ends up enabled either way; in the trench it is on but invincible.
	health.enabled = true;
}

void SuperPowerFin()
{
	SmoothLookAt(false);
	SuperPowerGoTrench(true);
	BossInTrench (true);
	
	weaponManager.ShowCurrentWeapon();
	enemy.ChangeType(Enemy.EnemyType.Attack);
	enemy.goToTarget = null;
}

void SmoothLookAt(bool value)
{
	smoothLookAt = value;
}
	
IEnumerator LaunchBarrel()
{
	SpawnBarrel();
	
	animationController.Play(3);
	
	// Each cycle takes 1.9 s (0.8 carried, 0.8 before firing, 0.3 after), so a 15-second window
	// gives about eight barrels.
	yield return new WaitForSeconds(0.8f);
	
	pickUpBarrel = false;
	
	yield return new WaitForSeconds(0.8f);
	
	weaponManager.ShowCurrentWeapon();

	BroadcastMessage("FireWeapon");
	
	yield return new WaitForSeconds(0.3f);
	
	if(superPowerTimer > Time.time)
	{
		launchBarrel = true;
	}
	else
	{
		SuperPowerFin();
	}

}
			
GameObject spawnObj;
void SpawnBarrel()
{
	pickUpBarrel = true;
	spawnObj = preAllocatedObjectManager.GetObject(0);
	spawnObj.transform.rotation = spawnTransform.rotation;
}
	
/// <summary>
/// On death objectManager and its children get a 10000-power HitWithProjectile, without requiring a
/// receiver, and the waves object is deactivated with its children.
/// </summary>
void Die()
{
	hitInfo.power = 10000;
	if(!enemyWaves) return;
	enemyWaves.objectManager.BroadcastMessage("HitWithProjectile", hitInfo, SendMessageOptions.DontRequireReceiver);
	enemyWaves.gameObject.SetActiveRecursively(false);
}
	
	
}
