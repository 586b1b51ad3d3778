using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The service locators that give scripts the cameras, the UI, the player and the level's objects.
public class ServiceLocatorTests : GameTest
{
	// When the level wakes up, its scripts ask GlobalPointers for the level's objects: it finds the tagged
	// cameras, the persistent GameUI and its parts, the music, loot pool, attack target, ammo manager,
	// the weapon effects container and the level's controller.
	[Fact]
	public void LevelScriptsFindTheLevelsObjects()
	{
		Scene.Load("Town_02_Main");
		GameObject main = new GameObject("Main Camera");
		main.tag = "MainCamera";
		main.AddComponent<Camera>();
		main.AddComponent<Animation>();
		CameraTransitionController transitions = main.AddComponent<CameraTransitionController>();
		GameObject effectsCamera = Scene.Child(main, "Effects Camera", Vector3.zero);
		effectsCamera.tag = "EffectsCamera";
		effectsCamera.AddComponent<Camera>();
		GameObject music = new GameObject("Music");
		music.tag = "Music";
		AudioSource musicSource = music.AddComponent<AudioSource>();
		PreAllocatedObjectManager loot = Scene.Pool("Loot", Prefab.Create("Gold", go => go.AddComponent<PreAllocatedObject>()), 2);
		loot.gameObject.tag = "EnemyLootPool";
		GlobalAmmunitionManager ammo = new GameObject("Ammo").AddComponent<GlobalAmmunitionManager>();
		AttackTarget attackTarget = new GameObject("AttackTarget").AddComponent<AttackTarget>();
		GameObject fxContainer = new GameObject("FX");
		fxContainer.tag = "WeaponFXContainer";

		// The level is made last, because every tagged object above must already exist when its
		// scripts wake and look them up.
		LevelStateController level = Scene.Level(LevelState.LEVEL.TOWN, l => l.normalState = Scene.State(l, "Normal", ""));

		GlobalPointers pointers = GlobalPointers.Instance;
		GameUI gameUI = GameState.Instance.gameUI;
		Assert.Same(main, pointers.mainCamera);
		Assert.Same(transitions, pointers.cameraTransitionController);
		Assert.Same(effectsCamera, pointers.effectsCamera);
		Assert.Same(gameUI, pointers.gameUI);
		Assert.Same(gameUI.UICamera, pointers.UICameraCamera);
		Assert.Same(gameUI.playerHUD, pointers.playerHUD);
		Assert.Same(gameUI.menuController, pointers.menuController);
		Assert.Same(gameUI.mapController, pointers.mapController);
		Assert.Same(gameUI.dialogController, pointers.dialogController);
		Assert.Same(musicSource, pointers.levelMusicAudioSource);
		Assert.Same(loot, pointers.lootPool);
		Assert.Same(ammo, pointers.ammoManager);
		Assert.Same(attackTarget, pointers.attackTargetController);
		Assert.Same(level, pointers.levelStateController);
		Assert.Same(fxContainer.transform, pointers.weaponFXContainer);
		// The container tagged above is the one used, and no second one is made beside it.
		Assert.Single(GameObject.FindGameObjectsWithTag("WeaponFXContainer"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// What a scene lacks is made: at boot GlobalPointers itself, the GameUI from its prefab and the
	// weapon effects container; after a level load the new scene's GlobalPointers keeps the one persistent GameUI.
	[Fact]
	public void GlobalPointersCreateWhatTheSceneLacks()
	{
		// The boot scene has no level in it, so levelStateController stays null; one step lets its
		// objects wake.
		Program.LoadBootScene();
		EngineLoop.Step();
		GameUI gameUI = GlobalPointers.Instance.gameUI;
		Assert.NotNull(GameObject.Find("GlobalPointers"));
		Assert.NotNull(gameUI);
		Assert.NotNull(GameObject.FindWithTag("WeaponFXContainer"));
		Assert.Null(GlobalPointers.Instance.levelStateController);

		Application.LoadLevel("Town_02_Main");
		EngineLoop.Step();
		Assert.Same(gameUI, GlobalPointers.Instance.gameUI);
		// The load keeps the persistent GameUI and makes no copy of it.
		Assert.Single(Object.FindObjectsOfType(typeof(GameUI)));
		Assert.NotNull(GlobalPointers.Instance.weaponFXContainer);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The player's pointers dress the Kid in the skin saved in the profile, and mark the skins the
	// profile has unlocked.
	[Fact]
	public void PlayerWearsTheSavedSkin()
	{
		// Profile 0 saves skin 2 as worn and unlocked, while skin 1 has no flag.
		PlayerPrefs.SetInt("SelectedSkinIndex0", 2);
		PlayerPrefs.SetInt("PlayerSkinUnlock_2", 1);
		Scene.Load("Town_02_Main");
		Scene.Cameras();
		PlayerPointers player = Scene.Player(Vector3.zero);
		// The material is renamed before the step that applies the skin, so its name tells which
		// material the renderer got.
		player.skins[2].normalState.name = "Sheriff";
		EngineLoop.Step();
		Assert.Same(player, PlayerPointers.Instance);
		Assert.Equal("Sheriff", player.characterPointers.characterRenderer.material.name);
		Assert.Same(player.skins[2].hitState, player.characterPointers.healthScript.gotHitMaterial);
		// Skin 0 counts as unlocked without a saved flag.
		Assert.True(player.skins[0].unlocked);
		Assert.False(player.skins[1].unlocked);
		Assert.True(player.skins[2].unlocked);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A pooled enemy's EnemyPointers heals the character each time the pool hands it out again.
	[Fact]
	public void PooledEnemyIsResetWhenHandedOutAgain()
	{
		Scene.Load("Town_02_Main");
		Scene.Cameras();
		Scene.Player(Vector3.zero);
		// With a pool of one, the enemy recycled below is the same object handed out again.
		PreAllocatedObjectManager pool = Scene.Pool("Zombies", Scene.EnemyPrefab("Zombie", Enemy.EnemyType.Attack), 1);
		EngineLoop.Step();
		GameObject enemy = pool.GetObject(0);
		EngineLoop.Step();
		EnemyPointers pointers = enemy.GetComponent<EnemyPointers>();
		Health health = pointers.characterPointers.healthScript;
		// Health is dropped first so that a reset back to maxHealth shows.
		health.health = 10f;
		enemy.GetComponent<PreAllocatedObject>().ReclycleObject();
		EngineLoop.Step();

		Assert.Same(enemy, pool.GetObject(0));
		Run(0.2f);
		Assert.Equal(health.maxHealth, health.health);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
