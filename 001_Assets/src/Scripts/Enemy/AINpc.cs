/*
 * While enabled, SearchTarget runs every searchFrequency seconds, picks the closest active, living
 * Enemy within attackDistance and turns the WeaponManager's NPC fire on or off to match. Update
 * meanwhile eases the facing toward that target. Disabling cancels the search and stops firing.
 */
using UnityEngine;

///<summary>
///AI of a friendly NPC: faces the nearest living enemy in range and fires at it through its WeaponManager.
///</summary>
public class AINpc : MonoBehaviour
{
	public float attackDistance = 12;
	public float searchFrequency = 0.5f;
	public float rotationSpeed = 9;

	public CharacterPointers characterPointers;

	private bool attacking;
	private Transform target;
	private Transform myTransform;

	public void SetCharacterPointers(CharacterPointers charPointers)
	{
		characterPointers = charPointers;
	}

	[ContextMenu("SetCharacterPointers")]
	void GetCharacterPointers()
	{
		characterPointers = GetComponent<CharacterPointers>();
	}

	void Awake()
	{
		if(!characterPointers)
			GetCharacterPointers();

		myTransform = characterPointers.characterTransform;
	}

	void OnEnable()
	{
		// A delay of 0 runs the first search immediately on enabling.
		InvokeRepeating("SearchTarget", 0, searchFrequency);
	}

	void OnDisable()
	{
		CancelInvoke("SearchTarget");
		StopAttack();
	}

	public bool IsAttacking()
	{
		return attacking;
	}

	void SearchTarget()
	{
		target = null;
		// Squared distances avoid a square root; starting at attackDistance squared (12 gives 144)
		// rules out anything farther.
		float closestDistance = attackDistance * attackDistance;

		Object[] enemies = FindObjectsOfType(typeof(Enemy));
		for(int i = 0; i < enemies.Length; i++)
		{
			Enemy enemy = (Enemy)enemies[i];
			Health enemyHealth = enemy.GetComponent<Health>();

			// An enemy without a Health component counts as alive.
			if(!enemy.gameObject.active || (enemyHealth && enemyHealth.IsDeath))
				continue;

			float distance = (enemy.transform.position - myTransform.position).sqrMagnitude;
			if(distance <= closestDistance)
			{
				closestDistance = distance;
				target = enemy.transform;
			}
		}

		if(target)
		{
			attacking = true;
			characterPointers.weaponManager.NPCFireToggle(true);
		}
		else
		{
			StopAttack();
		}
	}

	void StopAttack()
	{
		attacking = false;

		if(characterPointers && characterPointers.weaponManager)
			characterPointers.weaponManager.NPCFireToggle(false);
	}

	void Update()
	{
		if(!attacking || !target)
			return;

		Vector3 direction = target.position - myTransform.position;
		// Dropping y turns the character only about the vertical axis; the zero check avoids
		// LookRotation of a zero vector.
		direction.y = 0;

		if(direction != Vector3.zero)
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(direction), Time.deltaTime * rotationSpeed);
	}
}
