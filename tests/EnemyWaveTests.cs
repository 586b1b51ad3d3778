/*
 * Tests that build enemy waves from a pool of bandits, run the engine for measured times and check
 * how many enemies are alive where, and when the end of the waves is signalled. Level sets up a
 * town level in a chosen mission and is shared with the enemy AI tests; Waves builds an inactive
 * EnemyWaves object with spawn-point children and activates it once it is filled. Alive scans the
 * scene for active enemies that are not dead, KillAll shoots each of them, and WaveEnds counts the
 * EnemyWavesEnd messages that reach its object. Starter, stopper and listener scripts are wired to
 * the waves before the timed runs begin.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Enemy waves spawned from their spawn points, counted as they die, their end signalled; the scripts that start
// and stop them.
public class EnemyWaveTests : GameTest
{
	// A running level in the given mission state: the player at the origin with the camera (and its death effect)
	// following him; `build` fills the state (returned) before the level starts. The level's first second (cameras off
	// until the start cinema's timeout) has passed.
	public static GameObject Level(Mission.MISION_TYPE mission, System.Action<GameObject> build)
	{
		// The mission is stored on LevelState before the scene loads; below, it also decides
		// whether the new state becomes the survival or the normal state.
		LevelState.Instance.nextLevelMission = mission;
		Scene.Load("Town_02_Main");
		Camera camera = Scene.Cameras();
		camera.gameObject.AddComponent<DeathEffect>();
		FollowCamera(camera, Scene.Player(Vector3.zero));
		GameObject state = null;
		Scene.Level(LevelState.LEVEL.JERICO, l =>
		{
			// The state object is named after the mission's enum name.
			state = Scene.State(l, mission.ToString(), "");
			if (mission == Mission.MISION_TYPE.Survival) l.survivalState = state;
			else l.normalState = state;
			if (build != null) build(state);
		});
		Scene.Pointers();
		Run(1.2f);
		return state;
	}

	// A running level with a pool of enemies for the waves.
	static GameObject Level(out PreAllocatedObjectManager pool, int poolSize)
	{
		GameObject state = Level(Mission.MISION_TYPE.Normal, null);
		// The pool is made after the level is already running; its bandits are Attack enemies.
		pool = Scene.Pool("Bandits", Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), poolSize);
		return state;
	}

	// The camera rig follows the player (what the player sees moves with him).
	public static void FollowCamera(Camera camera, PlayerPointers player)
	{
		FollowTransform follow = camera.gameObject.AddComponent<FollowTransform>();
		// The offset keeps the camera's starting distance from the player; for example, a camera
		// at (0, 10, -10) over a player at the origin keeps the offset (0, 10, -10).
		follow.offset = camera.transform.position - player.playerTransform.position;
		follow.transformFollow = player.playerTransform;
		player.cameraTransformFollower = follow;
	}

	// EnemyWaves as the designer sets it: its spawn points are its children (collected by Awake); `add` adds the
	// scripts that sit beside it.
	static EnemyWaves Waves(GameObject state, PreAllocatedObjectManager pool, int[] enemyCounts, System.Action<EnemyWaves> add, params Vector3[] spawnPoints)
	{
		GameObject go = Scene.Child(state, "Waves", Vector3.zero);
		// Kept inactive until the end, so EnemyWaves wakes only once its fields, waves and
		// spawn-point children exist.
		go.SetActive(false);
		EnemyWaves waves = go.AddComponent<EnemyWaves>();
		waves.spawnPointsParent = go.transform;
		waves.objectManager = pool;
		// Off by default; tests turn it on in `add` or start the waves through a starter script.
		waves.spawnAutomatically = false;
		waves.waves = new EnemyWave[enemyCounts.Length];
		for (int i = 0; i < enemyCounts.Length; i++)
		{
			waves.waves[i] = new EnemyWave();
			waves.waves[i].enemyCount = enemyCounts[i];
			// Each wave spawns an enemy every half second and pauses two seconds before the next;
			// a wave of 2 spawns at 0 and 0.5 seconds.
			waves.waves[i].spawningFrequency = 0.5f;
			waves.waves[i].timeTilNextWave = 2f;
		}
		foreach (Vector3 point in spawnPoints)
			Scene.Child(go, "SpawnPoint", point).AddComponent<SpawnPoint>();
		if (add != null) add(waves);
		go.SetActive(true);
		return waves;
	}

	static List<Health> Alive()
	{
		List<Health> alive = new List<Health>();
		// Pooled enemies that are inactive or dead are left out, so the list holds only enemies in
		// play.
		foreach (Enemy enemy in Object.FindObjectsOfType(typeof(Enemy)))
			if (enemy.gameObject.activeInHierarchy && !enemy.GetComponent<Health>().IsDeath)
				alive.Add(enemy.GetComponent<Health>());
		return alive;
	}

	static int AliveAt(Vector3 point)
	{
		int count = 0;
		foreach (Health enemy in Alive())
			if ((enemy.transform.position - point).magnitude < 0.5f) count++;
		return count;
	}

	// The player's shots bring every living enemy down.
	static void KillAll()
	{
		foreach (Health enemy in Alive())
			Scene.Shoot(enemy, 10000);
	}

	static GameObject Trigger(GameObject state, string name, Vector3 position)
	{
		GameObject trigger = Scene.Child(state, name, position);
		// Left inactive so the caller can add its script before activating it; the 2 by 2 by 2 box
		// is a trigger.
		trigger.SetActive(false);
		BoxCollider box = trigger.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(2, 2, 2);
		return trigger;
	}

	static void WalkPlayerTo(Vector3 position)
	{
		PlayerPointers.Instance.playerTransform.position = position;
	}

	// Records EnemyWavesEnd where the waves send it.
	class WaveEnds : MonoBehaviour
	{
		public int count;
		/// <summary>
		/// Reached by message name, so each EnemyWavesEnd sent to this object adds one.
		/// </summary>
		void EnemyWavesEnd() { count++; }
	}

	[Fact]
	public void WaveSpawnsAtItsPointAndSignalsItsEndWhenAllDie()
	{
		GameObject state = Level(out PreAllocatedObjectManager pool, 4);
		GameObject door = Scene.Child(state, "Door", Vector3.zero);
		Vector3 point = new Vector3(0, 0, 6); // in the camera's view
		Waves(state, pool, new[] { 2 }, waves =>
		{
			waves.spawnAutomatically = true;
			ToggleOnWavesEnd toggle = waves.gameObject.AddComponent<ToggleOnWavesEnd>();
			toggle.objectToToggle = door;
			toggle.startActive = true;
		}, point);
		// By 0.3 seconds one enemy stands on the point and by 3.3 seconds both do; the door stays
		// active until every enemy is killed, then is switched off within half a second.
		Run(0.3f);
		Assert.Equal(1, AliveAt(point));
		Run(3f);
		Assert.Equal(2, Alive().Count);
		Assert.True(door.activeSelf);

		KillAll();
		Run(0.5f);

		Assert.False(door.activeSelf);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Spawn points listed by hand in the inspector (the count the editor keeps left at 0) count toward the end too.
	[Fact]
	public void HandListedSpawnPointsCountTowardTheEnd()
	{
		GameObject state = Level(out PreAllocatedObjectManager pool, 4);
		EnemyWaves waves = Waves(state, pool, new[] { 2 }, listed =>
		{
			listed.spawnAutomatically = true;
			listed.gameObject.AddComponent<WaveEnds>();
			// The spawn points are listed by hand and their pool set directly; no end is signalled
			// while the two live, and exactly one follows their deaths.
			listed.spawnPoints = listed.GetComponentsInChildren<SpawnPoint>();
			listed.spawnPoints[0].preAllocatedObjectManager = pool;
		}, new Vector3(0, 0, 6));
		Run(3.3f);
		Assert.Equal(2, Alive().Count);
		Run(2f);
		Assert.Equal(0, waves.GetComponent<WaveEnds>().count);

		KillAll();
		Run(2f);
		Assert.Equal(1, waves.GetComponent<WaveEnds>().count);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void NextWaveComesAfterItsPauseAndTheEndGoesOnceToTheListener()
	{
		GameObject state = Level(out PreAllocatedObjectManager pool, 4);
		Vector3 point = new Vector3(0, 0, -16), nextPoint = new Vector3(-8, 0, -30);
		EnemyWaves first = Waves(state, pool, new[] { 2, 1 }, waves =>
		{
			waves.spawnAutomatically = true;
			waves.gameObject.AddComponent<WaveEnds>();
		}, point);
		EnemyWaves next = Waves(state, pool, new[] { 1 }, null, nextPoint);
		GameObject listener = Scene.Child(state, "Listener", Vector3.zero);
		listener.SetActive(false);
		WaveEnds ends = listener.AddComponent<WaveEnds>();
		StartWaveOnWaveEnd starter = listener.AddComponent<StartWaveOnWaveEnd>();
		starter.enemyWaves = next;
		starter.delay = 1f;
		listener.SetActive(true);
		// The listener gets the end: it counts one, while the waves' own WaveEnds stays at 0.
		first.RegisterObjectListener(listener);
		Run(3f);
		Assert.Equal(2, Alive().Count);

		// Timeline: kill at 4.5 seconds; at 7 the second wave's enemy stands on the point; kill
		// again at 10; at 11.5 the next waves, started after the one-second delay, have an enemy
		// on theirs; the count is still 1 at 14.5.
		Run(1.5f);
		KillAll();
		Run(1.5f);
		Assert.Empty(Alive());
		Run(1f);
		Assert.Equal(1, AliveAt(point));
		Run(3f);
		KillAll();
		Run(0.5f);
		Assert.Equal(1, ends.count);
		Assert.Equal(0, first.GetComponent<WaveEnds>().count);
		Assert.Empty(Alive());

		Run(1f);
		Assert.Equal(1, AliveAt(nextPoint));
		Run(3f);
		Assert.Equal(1, ends.count);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void RandomSpawningKeepsFiveAliveAtHiddenPointsAndEndsOnceStoppedAndCleared()
	{
		GameObject state = Level(out PreAllocatedObjectManager pool, 7);
		Vector3 seen = new Vector3(3, 0, 18), hidden = new Vector3(0, 0, -25);
		EnemyWaves waves = Waves(state, pool, new int[0], random =>
		{
			random.spawnAutomatically = true;
			random.randomSpawning = true;
			random.randomSpawningFrequency = 0.3f;
			random.gameObject.AddComponent<WaveEnds>();
		}, seen, hidden);
		// Each point has a marker that tells whether the player could see it.
		waves.spawnPoints[0].visibilityRenderer = waves.spawnPoints[0].gameObject.AddComponent<MeshRenderer>();
		waves.spawnPoints[1].visibilityRenderer = waves.spawnPoints[1].gameObject.AddComponent<MeshRenderer>();
		GameObject stop = Trigger(state, "StopTrigger", new Vector3(0, 0, -35));
		stop.AddComponent<StopWavesOnTrigger>().enemyWaves = waves;
		stop.SetActive(true);
		Run(4f);
		Assert.Equal(5, AliveAt(hidden));
		Assert.Equal(5, Alive().Count);

		// Reaching the stop trigger switches it off; after the kill there is no end within two
		// seconds, and one arrives within 3.5.
		WalkPlayerTo(new Vector3(0, 0, -35));
		Run(0.5f);
		Assert.False(stop.activeSelf);
		KillAll();
		Run(2f);
		Assert.Equal(0, waves.GetComponent<WaveEnds>().count);
		Run(1.5f);
		Assert.Equal(1, waves.GetComponent<WaveEnds>().count);
		Assert.Empty(Alive());
		Assert.Empty(EngineLoop.Exceptions);
	}

	// While the player could see every spawn point, random spawning waits.
	[Fact]
	public void RandomSpawningWaitsWhileEveryPointIsSeen()
	{
		GameObject state = Level(out PreAllocatedObjectManager pool, 2);
		EnemyWaves waves = Waves(state, pool, new int[0], random =>
		{
			random.spawnAutomatically = true;
			random.randomSpawning = true;
			random.randomSpawningFrequency = 0.3f;
		}, new Vector3(3, 0, 18), new Vector3(-3, 0, 18));
		foreach (SpawnPoint point in waves.spawnPoints)
			point.visibilityRenderer = point.gameObject.AddComponent<MeshRenderer>();
		Run(2f);
		Assert.Empty(Alive());
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void StartersBeginTheirWavesOnTheirCues()
	{
		GameObject state = Level(out PreAllocatedObjectManager pool, 6);
		// Five sets of waves with one enemy each, lined up along z = -30, each with its own cue;
		// nothing spawns in the first second.
		Vector3 onTrigger = new Vector3(-10, 0, -30), onMission = new Vector3(-5, 0, -30), ownMission = new Vector3(0, 0, -30),
			onDialog = new Vector3(5, 0, -30), onArrival = new Vector3(10, 0, -30);
		EnemyWaves triggered = Waves(state, pool, new[] { 1 }, null, onTrigger);
		EnemyWaves missionWaves = Waves(state, pool, new[] { 1 }, null, onMission);
		Waves(state, pool, new[] { 1 }, waves => waves.spawnOnMissionStart = true, ownMission);
		EnemyWaves dialogWaves = Waves(state, pool, new[] { 1 }, null, onDialog);
		EnemyWaves arrivalWaves = Waves(state, pool, new[] { 1 }, null, onArrival);
		GameObject trigger = Trigger(state, "WavesTrigger", new Vector3(10, 0, 10));
		trigger.AddComponent<StartWavesOnTrigger>().enemyWaves = triggered;
		trigger.SetActive(true);
		GameObject cues = Scene.Child(state, "Cues", Vector3.zero);
		cues.SetActive(false);
		cues.AddComponent<StartWaveOnMissionStart>().wave = missionWaves;
		cues.AddComponent<StartWaveOnDialogEnd>().wave = dialogWaves;
		cues.AddComponent<StartWaveOnActorDestinationReached>().wave = arrivalWaves;
		cues.SetActive(true);
		Actor sheriff = Scene.Actor("Sheriff", new Vector3(20, 0, 0));
		Run(1f);
		Assert.Empty(Alive());

		WalkPlayerTo(new Vector3(10, 0, 10));
		Run(1f);
		Assert.Equal(1, AliveAt(onTrigger));
		Assert.False(trigger.activeSelf);

		// Starting the mission begins both the waves with a StartWaveOnMissionStart starter and
		// those flagged spawnOnMissionStart.
		Scene.Tap(GlobalPointers.Instance.gameUI.missionMenu.startMissionButton);
		Run(1f);
		Assert.Equal(1, AliveAt(onMission));
		Assert.Equal(1, AliveAt(ownMission));

		cues.SendMessage("DialogOver");
		Run(1f);
		Assert.Equal(1, AliveAt(onDialog));

		// The sheriff walks 6 units to his destination; his waves have not spawned after one
		// second but have after three, making five enemies alive in all.
		sheriff.MoveToDestination(new Vector3(20, 0, 6), cues);
		Run(1f);
		Assert.Equal(0, AliveAt(onArrival));
		Run(2f);
		Assert.Equal(1, AliveAt(onArrival));
		Assert.Equal(5, Alive().Count);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
