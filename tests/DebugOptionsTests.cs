using UnityEngine;
using Xunit;

// The debug menu's cheats and the FPS counter.
public class DebugOptionsTests : GameTest
{
	// The debug panel as its scene holds it; `full` adds the optional cheat buttons.
	static DebugOptions Menu(bool full)
	{
		GameObject go = new GameObject("DebugMenu");
		// The object is inactive until every control is assigned, so DebugOptions wakes with them.
		go.SetActive(false);
		DebugOptions debug = go.AddComponent<DebugOptions>();
		debug.progLvLabel = Scene.Control<SpriteText>(go, "ProgLv");
		debug.setProgLevelButton = Scene.Control<UIButton>(go, "SetProgLv");
		debug.menuTab = Scene.Control<UIPanelTab>(go, "DebugTab");
		if (full)
		{
			debug.killAllButton = Scene.Control<UIButton>(go, "KillAll");
			debug.moneyButton = Scene.Control<UIButton>(go, "Money");
			debug.deleteGameDataButton = Scene.Control<UIButton>(go, "DeleteData");
			debug.invinsibleToggle = Scene.Control<UIStateToggleBtn>(go, "Invincible");
			// It starts in state 1, so the first tap turns invincibility on and the second turns
			// it off.
			debug.invinsibleToggle.SetToggleState(1);
		}
		go.SetActive(true);
		return debug;
	}

	// A development build shows the debug tab, whose cheats work.
	[Fact]
	public void CheatsKillGiveMoneyToggleInvincibilityAndErase()
	{
		// The variable is set before anything in the level wakes, because the build kind is what
		// shows the tab.
		System.Environment.SetEnvironmentVariable("THEKID_DEBUG_BUILD", "1");
		PlayerPointers player = Scene.LevelWithPlayer(LevelState.LEVEL.JERICO, null);
		CharacterPointers character = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(6, 0, 6), null).characterPointers;
		DebugOptions debug = Menu(true);
		// A saved key gives the erase cheat something to delete.
		PlayerPrefs.SetInt("PlayerMoney0", 50);
		Run(1f);
		Assert.True(!debug.menuTab.IsHidden() && debug.menuTab.controlIsEnabled);

		Scene.Tap(debug.killAllButton);
		Assert.True(character.healthScript.CharacterIsDead());
		Scene.Tap(debug.moneyButton);
		// The money cheat sets both money and stars to fixed values, not added amounts.
		Assert.Equal(10000000, LoadSaveController.Instance.gameData.money);
		Assert.Equal(999, LoadSaveController.Instance.gameData.collectedStarCount);
		Scene.Tap(debug.invinsibleToggle);
		Assert.True(player.characterPointers.healthScript.invincible);
		Scene.Tap(debug.invinsibleToggle);
		Assert.False(player.characterPointers.healthScript.invincible);
		Scene.Tap(debug.deleteGameDataButton);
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
		// This counter has no showOnRelease, so a release build switches it off.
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
		// The rate is written with two decimals.
		Assert.Equal("30.00", fps.spriteText.Text);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
