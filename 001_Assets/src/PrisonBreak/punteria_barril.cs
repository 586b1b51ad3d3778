/*
 * Runs the barrel-shooting minigame. StartGame launches a coroutine that resets the shared static
 * score and count and starts one wave at a random spawn point, then twice, after 14 seconds each,
 * starts two waves at distinct random points. Barrels raise the static counters. Update shows
 * score against NumBarriles and, once count reaches NumBarriles, hides the counter, sends
 * GiveReward, enables the retry interaction and turns the bounds colliders back into triggers.
 */
using UnityEngine;
using System.Collections;

public class PunteriaBarril : MonoBehaviour {

	public int NumBarriles = 8;
	public static float score;
	public EnemyWaves enemyWaves;
	public static int count = 0;
	public GameObject boundsPlayer;
	public Collider[] colliders;
	public ArrayList randArray = new ArrayList();
	private bool gameStarted = false;
	public GameObject retryInteraction;
	private HUDCounter counter;
	
	// Use this for initialization
	void Awake ()
	{
		if(!enemyWaves)
		{
			enemyWaves = FindObjectOfType(typeof(EnemyWaves)) as EnemyWaves;
		}
	}

	void Start()
	{
		if(colliders == null || colliders.Length == 0)
		{
			colliders = boundsPlayer.GetComponentsInChildren<Collider>();
		}
		
		counter = GlobalPointers.Instance.playerHUD.hudCounter;
	}

	
	public void StartGame()
	{
		StartCoroutine("StartGameCoroutine");
	}
	
	public IEnumerator StartGameCoroutine ()
	{
		counter.ShowHUDCounter(1);
		gameStarted = true;
		score = 0;
		count = 0;
		
		// Integer Random.Range excludes the maximum, so spawn indexes run from 0 to 7.
		randArray.Add(Random.Range(0,8));
		enemyWaves.StartWaveSpawnPoint(0,(int)randArray[0]);
		
		yield return new WaitForSeconds(14);
		SpawnPointRandom(1,2);

		yield return new WaitForSeconds(14);
		SpawnPointRandom(1,2);
	}
	
	private void SpawnPointRandom(int spawnPoint, int numSpawns)
	{
		// Cleared per call, so values are distinct only within one batch: a batch of {3, 5} can be
		// followed by a batch that reuses 3.
		randArray.Clear();
		for(int i = 0; i < numSpawns; i++)
		{
			bool find = true;
			int m = 0;
			// Redraws until the value is not yet in randArray; numSpawns must stay at most 8,
			// since only eight distinct values exist.
			while (find)		
			{
				m = Random.Range(0,8);
				if(!IsRepeatRandom(randArray,m))
				{
					find = false;
				}
			}
			
			randArray.Add(m);
			enemyWaves.StartWaveSpawnPoint(spawnPoint,m);
		}
	}	
	
	private bool IsRepeatRandom(ArrayList arr, int num)
	{
		bool repeatingNumber = false;
		for(int i = 0; i < arr.Count; i++)
		{
			if((int)arr[i] == num)
			{
				repeatingNumber = true;
				break;
			}
		}
		return repeatingNumber;
	}
	
	void Update ()
	{
		if (gameStarted)
		{
			counter.SetHUDCounter(score+"/"+NumBarriles);
			
			if (count >= NumBarriles)
			{
				counter.HideHUDCounter();
				SendMessage("GiveReward");
				// Cleared so the reward and reset happen once per game.
				gameStarted = false;
				retryInteraction.SetActiveRecursively(true);
				ResetTriggers();
			}
		}
	}
	
	private void ResetTriggers()
	{
		foreach(Collider child in colliders)
		{
			child.isTrigger = true;
		}
	}
}
