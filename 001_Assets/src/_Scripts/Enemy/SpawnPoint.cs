using UnityEngine;

///<summary>
///Spawns enemies from its PreAllocatedObjectManager pool at this point. EnemyWaves configures and starts it.
///Listens to the spawned enemies' Health and tells EnemyWaves (upwards) when one dies.
///</summary>
public class SpawnPoint : MonoBehaviour
{
	public int objectsToSpawn;
	public float spawningFrequency;
	public int indexAttackTarget;
	public PreAllocatedObjectManager preAllocatedObjectManager;
	public Renderer visibilityRenderer;

	private bool autoSpawning;
	private int spawnedObjects;
	private float nextSpawnTime;
	private Transform myTransform;

	void Awake()
	{
		myTransform = GetComponent<Transform>();
	}

	public void StartAutoSpawning()
	{
		spawnedObjects = 0;
		nextSpawnTime = Time.time;
		autoSpawning = objectsToSpawn > 0;
	}

	void Update()
	{
		if(!autoSpawning || Time.time < nextSpawnTime)
			return;

		// Empty pool: try again next frame
		if(SpawnRandomObject())
		{
			spawnedObjects++;
			nextSpawnTime = Time.time + spawningFrequency;

			if(spawnedObjects >= objectsToSpawn)
				autoSpawning = false;
		}
	}

	public bool SpawnRandomObject()
	{
		GameObject spawnedObject = preAllocatedObjectManager.GetRandomObject();

		if(!spawnedObject)
			return false;

		// The character can be a child of the pooled object (EnemyPointers.characterControllerTransform)
		Health health = spawnedObject.GetComponentInChildren<Health>();
		Transform character = health ? health.transform : spawnedObject.transform;

		character.position = myTransform.position;
		character.rotation = myTransform.rotation;

		if(health)
			health.RegisterObjectListener(gameObject);

		Enemy enemy = spawnedObject.GetComponentInChildren<Enemy>();
		if(enemy)
		{
			enemy.indexAttackTarget = indexAttackTarget;

			if(enemy.type == Enemy.EnemyType.AttackTarget)
				enemy.SetIndexAttackTarget(indexAttackTarget);
		}

		return true;
	}

	void Die()
	{
		SendMessageUpwards("EnemyDied", SendMessageOptions.DontRequireReceiver);
	}
}
