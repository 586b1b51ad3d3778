using UnityEngine;
using Xunit;

public class SceneSmokeTests : GameTest
{
	[Fact]
	public void LevelWithPlayerRuns()
	{
		Scene.Load("Town_02_Main");
		Scene.Cameras();
		PlayerPointers player = Scene.Player(Vector3.zero);
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		Run(2f);
		foreach (System.Exception e in EngineLoop.Exceptions) System.Console.WriteLine("EXC " + e);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
public class EnemySmokeTests : GameTest
{
	[Fact]
	public void WaveOfEnemiesRuns()
	{
		Scene.Load("Town_02_Main");
		Scene.Cameras();
		PlayerPointers player = Scene.Player(Vector3.zero);
		PreAllocatedObjectManager pool = Scene.Pool("Zombies", Scene.EnemyPrefab("Zombie", Enemy.EnemyType.Attack), 3);
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l => {
			GameObject state = Scene.State(l, "Normal", "");
			l.normalState = state;
			GameObject wavesGo = Scene.Child(state, "Waves", Vector3.zero);
			wavesGo.SetActive(false);
			EnemyWaves waves = wavesGo.AddComponent<EnemyWaves>();
			waves.spawnPointsParent = wavesGo.transform;
			waves.objectManager = pool;
			waves.spawnAutomatically = true;
			waves.waves = new EnemyWave[] { new EnemyWave() };
			waves.waves[0].enemyCount = 2;
			waves.waves[0].spawningFrequency = 0.5f;
			Scene.Child(wavesGo, "SpawnPoint", new Vector3(10, 0, 10)).AddComponent<SpawnPoint>();
			wavesGo.SetActive(true);
		});
		Run(6f);
		foreach (System.Exception e in EngineLoop.Exceptions) System.Console.WriteLine("EXC " + e);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
