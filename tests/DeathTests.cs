using UnityEngine;
using Xunit;

// Death, ragdoll, loot and the game-over menu (Retry, Quit).
public class DeathTests : GameTest
{
	// What the level scene holds around the Kid: cameras (the main one with the DeathEffect and its grayscale
	// image effect), the Kid, the level, and last the level's GlobalPointers, awake once the scene's objects exist.
	static PlayerPointers BuildLevel(LevelState.LEVEL level, System.Action<LevelStateController> states)
	{
		Camera camera = Scene.Cameras();
		// The camera stays inactive until DeathEffect holds its grayscale effect, so it wakes with
		// both fields set.
		camera.gameObject.SetActive(false);
		DeathEffect death = camera.gameObject.AddComponent<DeathEffect>();
		death.grayscale = true;
		death.grayscaleEffect = camera.gameObject.AddComponent<GrayscaleEffect>();
		camera.gameObject.SetActive(true);
		PlayerPointers player = Scene.Player(Vector3.zero);
		Scene.Level(level, states);
		Scene.Pointers();
		Run(2f);
		return player;
	}

	static PlayerPointers Town()
	{
		return BuildLevel(LevelState.LEVEL.TOWN, l => l.normalState = Scene.State(l, "Normal", ""));
	}

	// The train level: the chase (story state 0), and the state the level switches to when the train leaves
	// without Louis (story state 1), whose TrainLouisGameOver shows the game over.
	static PlayerPointers Train()
	{
		return BuildLevel(LevelState.LEVEL.TRAIN, l =>
		{
			GameObject trainGone = Scene.State(l, "TrainGone", "");
			TrainLouisGameOver gameOver = trainGone.AddComponent<TrainLouisGameOver>();
			gameOver.levelStateController = l;
			gameOver.gameOverMessage = "Louis is gone";
			// Index 0 is the chase and index 1 is TrainGone.
			l.storyStates = new GameObject[] { Scene.State(l, "Chase", ""), trainGone };
		});
	}

	static void Press(string button)
	{
		Scene.Tap(GlobalPointers.Instance.gameUI.gameOverMenu.transform.Find("ButtonsPanel/" + button).GetComponent<UIButton>());
	}

	static void Kill(GameObject character)
	{
		// The damage is far above any health here, so one message always kills.
		character.SendMessage("ApplyDamage", 1000000f);
	}

	[Fact]
	public void PlayerDeathShowsTheGameOverMenuAndRetryRestartsTheLevel()
	{
		Scene.Load("Town_02_Main");
		PlayerPointers player = Town();
		GameOverMenu gameOver = GlobalPointers.Instance.gameUI.gameOverMenu;
		// Retry is expected to save this 150, and the level reload to read it back.
		LoadSaveController.Instance.gameData.money += 150;

		Kill(player.gameObject);
		Run(1f);
		// Shortly after death the game runs at half speed under the grayscale effect.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(GlobalPointers.Instance.deathEffect.grayscaleEffect.enabled);
		Assert.False(gameOver.IsVisible);

		// The menu comes up only some seconds after the death.
		Run(5f);
		Assert.True(gameOver.IsVisible);
		Assert.True(gameOver.gameOverText.renderer.enabled);
		Assert.False(player.playerController.enabled);
		Assert.False(player.characterPointers.healthScript.enabled);

		Press("RetryButton");
		Assert.Equal(150, PlayerPrefs.GetInt("PlayerMoney0"));
		Assert.False(gameOver.IsVisible);
		Assert.Equal(1f, Time.timeScale);
		Run(5f);
		// The reload destroys the old player, so the Unity null check reads false.
		Assert.False(player);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);
		Assert.Equal(150, LoadSaveController.Instance.gameData.money);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A bandit of the wave pool: its death drops shotgun ammo (loot pool 0) and throws its ragdoll. Spawned out of
	// sight it is invincible until its model is seen (ToggleObjectsOnVisibility).
	static GameObject Bandit()
	{
		GameObject prefab = Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack);
		CharacterDeath death = prefab.transform.Find("Character").GetComponent<CharacterDeath>();
		// Loot ID 0 is the first pool of the "Loot" manager. At 100 percent, only the Kid's
		// weapons decide whether ammo drops.
		death.lootIDs = new int[] { 0 };
		death.lootProbability = 100f;
		death.activateRagdollOnDeath = true;
		GameObject ragdoll = Prefab.Create("Ragdoll", go =>
		{
			go.AddComponent<Rigidbody>();
			go.AddComponent<BoxCollider>();
		});
		// The ragdoll is a child of the prefab, so the test finds it at "Ragdoll" in each copy.
		ragdoll.transform.parent = prefab.transform;
		death.ragdollRoot = ragdoll.transform;
		death.ragdollParts = new Rigidbody[] { ragdoll.rigidbody };
		return prefab;
	}

	static GameObject ShotgunAmmo()
	{
		return Prefab.Create("ShotgunAmmo", go =>
		{
			go.AddComponent<PreAllocatedObject>();
			AmmoPickup ammo = go.AddComponent<AmmoPickup>();
			// Type 1 is the slot the test later fills through weaponPaths[1].
			ammo.ammoType = 1;
			ammo.amount = 12;
			go.AddComponent<SphereCollider>().isTrigger = true;
		});
	}

	[Fact]
	public void EnemyDeathThrowsTheRagdollDropsLootTheKidCanUseAndReturnsToThePool()
	{
		Scene.Load("Town_02_Main");
		PreAllocatedObjectManager bandits = Scene.Pool("Bandits", Bandit(), 2);
		PreAllocatedObjectManager loot = Scene.Pool("Loot", ShotgunAmmo(), 2);
		loot.gameObject.tag = "EnemyLootPool";
		Town();

		// The Kid still holds the starting (unbought) shotgun: no shotgun ammo drops
		GameObject first = bandits.GetObject(0);
		first.transform.Find("Character").position = new Vector3(6, 0, 6);
		// This gives the model time to be seen, so the bandit is no longer invincible.
		Run(0.5f);
		Kill(first.transform.Find("Character").gameObject);
		Assert.Empty(loot.objectPools[0].activeObjects);
		Run(0.5f);
		Rigidbody part = first.transform.Find("Ragdoll").rigidbody;
		Assert.False(part.isKinematic);
		Assert.True(part.useGravity);
		Assert.False(first.transform.Find("Character").gameObject.activeSelf);
		// After three more seconds the bandit is back in its pool, and both copies are free.
		Run(3f);
		Assert.False(first.activeSelf);
		Assert.Equal(2, bandits.objectPools[0].objectPool.Count);

		// Only once slot 1 holds a bought shotgun does the drop happen.
		LoadSaveController.Instance.gameData.weaponPaths[1] = "Shotgun";
		GameObject second = bandits.GetObject(0);
		second.transform.Find("Character").position = new Vector3(-6, 0, 6);
		Run(0.5f);
		Vector3 deathPlace = second.transform.Find("Character").position;
		Kill(second.transform.Find("Character").gameObject);
		Run(0.5f);
		GameObject ammo = ((PreAllocatedObject)loot.objectPools[0].activeObjects[0]).gameObject;
		Assert.True(ammo.activeSelf);
		Assert.Equal(deathPlace, ammo.transform.position);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void GameOversAreCountedOnceEachTheThirdAdvisesAnUpgradeAndQuitLeavesForTheMainMenu()
	{
		Scene.Load("Train");
		GameOverMenu gameOver = GlobalPointers.Instance.gameUI.gameOverMenu;

		// The train leaves without Louis (its game over first) while the Kid dies (his game over ignored):
		// counted once, with the level's text
		LevelState.Instance.nextLevelMission = Mission.MISION_TYPE.Story;
		LevelState.Instance.nextLevelStoryIndex = 1;
		PlayerPointers player = Train();
		Kill(player.gameObject);
		// The two deaths overlap here, and only the train's game over is expected to be shown.
		Run(8f);
		Assert.True(gameOver.IsVisible);
		Assert.Equal("Louis is gone", gameOver.gameOverText.Text);
		Press("RetryButton");
		Run(5f);

		// Retry restarts the chase; the second game over gives no advice yet, the third does
		player = Train();
		Assert.Equal(0, GlobalPointers.Instance.levelStateController.storyStateIndex);
		Kill(player.gameObject);
		Run(6f);
		Assert.True(gameOver.IsVisible);
		// The second game over has an empty text. Only the third brings the advice.
		Assert.Equal("", gameOver.gameOverText.Text);
		Press("RetryButton");
		Run(5f);

		player = Train();
		Kill(player.gameObject);
		Run(6f);
		Assert.Equal("Maybe you should upgrade you gear Kid", gameOver.gameOverText.Text);

		Press("QuitButton");
		Run(5f);
		Assert.Equal("MainMenuTown", Application.loadedLevelName);
		Assert.False(gameOver.IsVisible);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
