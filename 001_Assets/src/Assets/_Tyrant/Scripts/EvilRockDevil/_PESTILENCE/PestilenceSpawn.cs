/*
 * Caches this character's Health and Enemy, registers the Boss-tagged object with that Health, and
 * forwards SpawnTeleporter to pestilenceTeleporter.
 */
using UnityEngine;
using System.Collections;

public class PestilenceSpawn : MonoBehaviour {

public	PestilenceTeleporter pestilenceTeleporter;
private	Health				health;
private	Enemy				enemy;
public  CharacterPointers 	characterPointers;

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
	health 		= characterPointers.healthScript;
	enemy		= characterPointers.enemyAIScript;
}
void Start()
{
	GameObject boss = GameObject.FindWithTag("Boss");
	health.RegisterObjectListener(boss);
}
/// <summary>
/// On reset the enemy AI and health stay off for 2 seconds, then return with the enemy set to
/// Attack.
/// </summary>
void ResetObject()
{
	enemy.enabled 	= false;
	health.enabled 	= false;
	StartCoroutine("EnemyEnabled");
}

IEnumerator EnemyEnabled()
{
	yield return new WaitForSeconds(2);
	
	enemy.enabled 	= true;
	enemy.ChangeType(Enemy.EnemyType.Attack);
	health.enabled 	= true;
}
	
void SpawnTeleporter()
{
	pestilenceTeleporter.StartTeleporter();	
}

}
