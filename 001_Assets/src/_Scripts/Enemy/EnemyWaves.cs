/*
 * Runs enemy spawning over a set of SpawnPoint children in one of two modes. In fixed-wave mode
 * every spawn point gets the current wave's count, frequency and attack target, and the next wave
 * starts once the current wave's deaths are counted down. In random mode one spawn point at a time
 * is asked to spawn on a repeating timer, with periodic pauses. Spawning starts two frames after
 * Start when spawnAutomatically is set, or on the MissionStarted message. Deaths arrive through
 * the EnemyDied message, and Update then schedules SendWaveEndMessage, which delivers
 * EnemyWavesEnd once, guarded by messageSent, to the registered listener or to this object.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Serializable so waves can be edited in the inspector; enemyCount is per spawn point, so a wave's
/// total is enemyCount times the number of spawn points.
/// </summary>
[Serializable]
public class EnemyWave
{
		public int enemyCount;
		public float timeTilNextWave;
		public float spawningFrequency;
		public int indexAttackTarget;		
}


public class EnemyWaves : MonoBehaviour {

		public EnemyWave[] waves;
		public Transform spawnPointsParent;
		public bool spawnOnMissionStart;
		public bool spawnAutomatically = true;
	    public bool randomSpawning;	
		public float randomSpawningFrequency = 3.5f;
		public float breakFrequency = 60f;
		public float breakTime = 10f;
		private int currentSpawnPointIndex;
		public PreAllocatedObjectManager objectManager;
		private int currentWave;
		public SpawnPoint[] spawnPoints;
		public float wavesEndDelay;
		
		public bool loop;

		
		private int totalEnemyCount;
		private GameObject sendMessageObjectListener;
		private bool messageSent;
		public bool sendEnemyDeadMessageUpwards;
		[SerializeField]
		private int spawnPointCount = 0;

		private bool wavesBegan;
		private int remainingEnemies;
		private int currentWaveEnemies;
		/// <summary>
		/// Random mode stops spawning while currentWaveEnemies is at or above this cap of 5.
		/// </summary>
		private int maxEnemies = 5;
		/// <summary>
		/// Counts visible spawn points passed over in a row, so a scan stops after one pass over
		/// all points.
		/// </summary>
		private int visibleSkips;
		
		void Awake()
		{
				// Rebuilds the list when it is empty or its length differs from this transform's
				// direct child count; SetSpawnPoints itself searches spawnPointsParent.
				if(spawnPoints.Length <= 0 || spawnPoints.Length != transform.childCount){
					
					SetSpawnPoints();
				}
		}

		IEnumerator Start()
		{
				// Waits two frames before any spawning begins.
				yield return null;
				yield return null;
				if(gameObject.active && spawnAutomatically)
				{
						BeginWaves();
				}
				
		}
		
		private bool currentWaveDone;
		private bool wavesInProgress;
		
	
		private void StartWaves()
		{
				currentWave = 0;
				currentWaveEnemies = 0;
				wavesBegan = true;
				wavesInProgress = true;
				StartWave(currentWave);
		}
	
		private void StartWave(int waveIndex)
		{
			// Example: enemyCount 4 with 3 spawn points gives 12 enemies to kill in this wave.
			currentWaveEnemies = waves[waveIndex].enemyCount * spawnPoints.Length;
			for(int i = 0; i < spawnPoints.Length; i++)
			{
					spawnPoints[i].objectsToSpawn = waves[waveIndex].enemyCount;
					spawnPoints[i].spawningFrequency = waves[waveIndex].spawningFrequency;
					spawnPoints[i].indexAttackTarget = waves[waveIndex].indexAttackTarget;
					spawnPoints[i].StartAutoSpawning();
			}
		}

		public void BeginWaves()
		{
				if(randomSpawning)
				{
					StartRandomSpawning();
						
				}
				else
				{
					// Reset first, because CalculateTotalEnemyCount adds onto totalEnemyCount
					// instead of assigning it.
					totalEnemyCount =0;
					messageSent = false;
					CalculateTotalEnemyCount();
					StartWaves();
				}
		}

		public void StopWaves()
		{
				if(randomSpawning)
				{
					CancelInvoke("StartRandomSpawning");
					CancelInvoke("BreakTimeout");
					CancelInvoke("DoRandomSpawn");
					wavesInProgress = false;
				}
				else
				{
					messageSent = false;				
				}
		}

		public void DoRandomSpawn()
		{
				DoRandomSpawn(currentSpawnPointIndex);
		}

		public void DoRandomSpawn(int indexSpawnPoint)
		{

				if(currentWaveEnemies >= maxEnemies)
				{
						return;
				}

				// Wraps the round-robin index back to the first spawn point.
				if(indexSpawnPoint >= spawnPoints.Length)
				{
						indexSpawnPoint = 0;
				}

				currentSpawnPointIndex = indexSpawnPoint;

				// If it is visible for a possible player
				if(spawnPoints[currentSpawnPointIndex].visibilityRenderer && spawnPoints[currentSpawnPointIndex].visibilityRenderer.isVisible)
				{
						// A visible point is skipped and the next one is tried, up to one skip per
						// spawn point; the counter is then cleared for the next tick.
						if(visibleSkips < spawnPoints.Length)
						{
								visibleSkips++;
								DoRandomSpawn(currentSpawnPointIndex + 1);
						}
						visibleSkips = 0;
				}
				else if(spawnPoints[indexSpawnPoint].SpawnRandomObject())
				{
				    // The count and the index advance only when the spawn point reports a
				    // successful spawn.
				    currentWaveEnemies ++;
  					currentSpawnPointIndex++;
				}
		}

		/// <summary>
		/// Together with StartRandomSpawning this forms a cycle: spawn for breakFrequency seconds,
		/// pause for breakTime seconds, then start again and schedule the next break.
		/// </summary>
		public void BreakTimeout()
		{
				CancelInvoke("StartRandomSpawning");
				CancelInvoke("DoRandomSpawn");
				Invoke("StartRandomSpawning", breakTime);
		}

		public void StartRandomSpawning()
		{
				wavesInProgress = true;
				wavesBegan = true;
				Invoke("BreakTimeout", breakFrequency);
				InvokeRepeating("DoRandomSpawn", 0, randomSpawningFrequency);
		}

		private void CalculateTotalEnemyCount()
		{
			   for(int i = 0; i < waves.Length; i++)
			   {
					// Example: waves with counts 4 and 6 over 3 spawn points give 12 + 18 = 30.
					totalEnemyCount += waves[i].enemyCount * spawnPoints.Length;
			   }
			
			   remainingEnemies = totalEnemyCount;
		}

		public void StartWaveSpawnPoint(int wave, int spawnPoint)
		{
				spawnPoints[spawnPoint].objectsToSpawn = waves[wave].enemyCount;
				spawnPoints[spawnPoint].spawningFrequency = waves[wave].spawningFrequency;
				spawnPoints[spawnPoint].indexAttackTarget = waves[wave].indexAttackTarget;
				spawnPoints[spawnPoint].StartAutoSpawning();
			
		}

		public void RegisterObjectListener(GameObject listener)
		{
				sendMessageObjectListener = listener;
		}
			
		// Update is called once per frame
		void Update () {

			if(wavesBegan)
			{
				if(randomSpawning)
				{
					// Random mode ends only after StopWaves has cleared wavesInProgress and the
					// object pools report full.
					if(!wavesInProgress && objectManager.PoolsAreFull())
					{
							
							StopAllCoroutines();

							Invoke("SendWaveEndMessage", wavesEndDelay);
					}
				}
				else
				{
					if(remainingEnemies <= 0)
					{
					        if(!messageSent)
							{
							   StopAllCoroutines();

							   Invoke("SendWaveEndMessage", wavesEndDelay);
							}
			
						// With loop set, the waves restart from wave 0 in the same frame the count
						// reaches zero.
						if(loop)
						{
							BeginWaves();
						}
					}
				}
			}
		}

		void EnemyDied()
		{
			   
				if(wavesBegan)
				{
					remainingEnemies--;
					currentWaveEnemies --;

					if(sendEnemyDeadMessageUpwards)
					{
							SendMessageUpwards("EnemyFromWaveDied");
					}

					// Only for multi-wave setups that still have enemies left; the message reaches
					// CurrentWaveEnded on this object.
					if( currentWaveEnemies  == 0 && remainingEnemies > 0 &&  waves.Length > 1)
					{
						SendMessage("CurrentWaveEnded", SendMessageOptions.DontRequireReceiver);
					}
				}
		}

		IEnumerator MissionStarted()
		{
				yield return null;
				yield return null;

				if(spawnOnMissionStart)
				{
						BeginWaves();
				}
		}
			
		[ContextMenu("SetSpawnPoints")]
		void SetSpawnPoints()
		{
				spawnPoints = spawnPointsParent.GetComponentsInChildren<SpawnPoint>();
				spawnPointCount = spawnPoints.Length;
				for(int i = 0;i < spawnPoints.Length; i++){
						spawnPoints[i].preAllocatedObjectManager = objectManager;
						// Appends the index to each spawn point's name, so running this again
						// appends a second suffix.
						spawnPoints[i].gameObject.name += "__" + i;
			}
		
		}

		IEnumerator CurrentWaveEnded()
		{
				// Waits the finishing wave's own timeTilNextWave before advancing.
				yield return new WaitForSeconds(waves[currentWave].timeTilNextWave);
				currentWave++;
				if(currentWave < waves.Length)
				{
					StartWave(currentWave);
				}
		}
			
	    void SendWaveEndMessage()
	    {
			   if(messageSent)
			   {
			   		return;
			   }
			
			   if(sendMessageObjectListener != null)
			   {
					sendMessageObjectListener.SendMessage("EnemyWavesEnd");
			   }
			   else
			   {
					SendMessage("EnemyWavesEnd", SendMessageOptions.DontRequireReceiver);
			   }
			
			   // Cancels every pending Invoke on this behaviour, including the random-spawn
			   // repeats.
			   CancelInvoke ();
			   messageSent = true;
	    }
}
