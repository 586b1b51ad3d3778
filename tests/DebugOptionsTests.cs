using UnityEngine;
using Xunit;

// Job 40: the debug menu's cheats and the FPS counter.
public class DebugOptionsTests : GameTest
{
	static void Tap(UIControl control) { POINTER_INFO p = new POINTER_INFO(); p.evt = POINTER_INFO.INPUT_EVENT.TAP; control.OnInput(ref p); }

	static T Control<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = Scene.Child(parent, name, Vector3.zero);
		go.AddComponent<MeshRenderer>();
		return go.AddComponent<T>();
	}

	// The debug panel as its scene holds it; `full` adds the optional cheat buttons.
	static DebugOptions Menu(bool full)
	{
		GameObject go = new GameObject("DebugMenu");
		go.SetActive(false);
		DebugOptions debug = go.AddComponent<DebugOptions>();
		debug.progLvLabel = Control<SpriteText>(go, "ProgLv");
		debug.setProgLevelButton = Control<UIButton>(go, "SetProgLv");
		debug.menuTab = Control<UIPanelTab>(go, "DebugTab");
		if (full)
		{
			debug.killAllButton = Control<UIButton>(go, "KillAll");
			debug.moneyButton = Control<UIButton>(go, "Money");
			debug.deleteGameDataButton = Control<UIButton>(go, "DeleteData");
			debug.invinsibleToggle = Control<UIStateToggleBtn>(go, "Invincible");
			debug.invinsibleToggle.SetToggleState(1);
		}
		go.SetActive(true);
		return debug;
	}

	static PlayerPointers Level()
	{
		Scene.Load("Town_02_Main");
		Scene.Cameras();
		PlayerPointers player = Scene.Player(Vector3.zero);
		Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		GlobalPointers.Instance.UpdatePointers();
		return player;
	}

	[Fact]
	public void CheatsKillGiveMoneyToggleInvincibilityAndErase()
	{
		PlayerPointers player = Level();
		GameObject bandit = Object.Instantiate(Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack)) as GameObject;
		CharacterPointers character = bandit.GetComponentInChildren<CharacterPointers>();
		character.transform.position = new Vector3(6, 0, 6);
		GameObject sensor = Scene.Child(character.gameObject, "VisibilitySensor", Vector3.zero);
		sensor.SetActive(false);
		ToggleObjectsOnVisibility visibility = sensor.AddComponent<ToggleObjectsOnVisibility>();
		visibility.characterPointers = character;
		visibility.healthController = character.healthScript;
		visibility.objects = new GameObject[0];
		sensor.SetActive(true);
		DebugOptions debug = Menu(true);
		PlayerPrefs.SetInt("PlayerMoney0", 50);
		Run(1f);

		Tap(debug.killAllButton);
		Assert.True(character.healthScript.CharacterIsDead());
		Tap(debug.moneyButton);
		Assert.Equal(10000000, LoadSaveController.Instance.gameData.money);
		Assert.Equal(999, LoadSaveController.Instance.gameData.collectedStarCount);
		Tap(debug.invinsibleToggle);
		Assert.True(player.characterPointers.healthScript.invincible);
		Tap(debug.invinsibleToggle);
		Assert.False(player.characterPointers.healthScript.invincible);
		Tap(debug.deleteGameDataButton);
		Assert.False(PlayerPrefs.HasKey("PlayerMoney0"));
		Assert.Equal(0, LoadSaveController.Instance.gameData.money);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// In a release build the debug tab is hidden and the FPS counter shows only when asked to; a panel without
	// the optional buttons starts fine.
	[Fact]
	public void ReleaseBuildHidesTheDebugToolsUnlessAsked()
	{
		DebugOptions debug = Menu(false);
		GameObject counter = new GameObject("FPS");
		counter.AddComponent<MeshRenderer>();
		counter.AddComponent<SpriteText>();
		counter.AddComponent<FPSCounter>();
		GameObject shown = new GameObject("FPS shown");
		shown.SetActive(false);
		FPSCounter fps = shown.AddComponent<FPSCounter>();
		fps.showOnRelease = true;
		fps.spriteText = shown.AddComponent<SpriteText>();
		shown.SetActive(true);
		Run(1f);
		Assert.True(debug.menuTab.IsHidden() && !debug.menuTab.controlIsEnabled);
		Assert.False(counter.activeSelf);
		Assert.Equal("30.00", fps.spriteText.Text);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
