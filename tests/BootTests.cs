using UnityEngine;
using Xunit;

// The start: the boot scene loads the save, fades the logos and reaches the main menu.
public class BootTests : GameTest
{
	[Fact]
	public void StartReachesTheMainMenu()
	{
		// Written before the boot scene loads, so the save load reads it; it is checked against
		// gameData at the end.
		PlayerPrefs.SetInt("PlayerMoney0", 1234);
		BootSequence boot = Program.LoadBootScene();
		// At 1.5 s the logos are still up; by 5.5 s the main menu has loaded.
		Run(1.5f);
		Assert.True(boot.logos.active);
		Run(4f);
		Assert.Equal(Program.MainMenuScene, Application.loadedLevelName);
		Assert.Equal(1234, LoadSaveController.Instance.gameData.money);

		// The device turned to the other landscape side turns the screen
		Input.deviceOrientation = DeviceOrientation.LandscapeRight;
		// The screen turns on a later frame, not at once.
		Run(1f);
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
	}

	// A scene change goes behind the load screen: time runs again, the old scene's EZ input is blocked,
	// one screen and a tip cover the load, then the level loads, the screen fades away and the new scene's UI works.
	[Fact]
	public void LoadScreenCoversASceneChange()
	{
		Scene.Load("MainMenuTown");
		new GameObject("UIManager").AddComponent<UIManager>();
		int menuPresses = 0;
		UIButton menuButton = Button(() => menuPresses++);
		// Time is frozen before the load, and LoadLevel itself is expected to set timeScale back
		// to 1.
		Time.timeScale = 0f;
		LevelLoader.Instance.LoadLevel("Town_02_Main");
		LoadScreen loadScreen = (LoadScreen)Object.FindObjectOfType(typeof(LoadScreen));
		Assert.Equal(1f, Time.timeScale);
		// At 0.4 s the old scene is still loaded under the load screen, and its button must not
		// answer a tap.
		Run(0.4f);
		Scene.Tap(menuButton);
		Assert.Equal(0, menuPresses);
		Assert.Equal("MainMenuTown", Application.loadedLevelName);
		Assert.True(loadScreen.camera.enabled);
		Assert.Single(loadScreen.screens, s => s.active);
		Assert.NotEqual("", loadScreen.tip.Text);
		// By 0.8 s the new level has loaded.
		Run(0.4f);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);
		// The new scene needs its own UIManager. A tap on its button must count, so input is no
		// longer blocked.
		new GameObject("UIManager").AddComponent<UIManager>();
		int levelPresses = 0;
		UIButton levelButton = Button(() => levelPresses++);
		Scene.Tap(levelButton);
		Assert.Equal(1, levelPresses);
		Run(1f);
		Assert.DoesNotContain(loadScreen.screens, s => s.active);
		// Once the fade is done, the tip goes back to empty and the load screen's camera is off.
		Assert.Equal("", loadScreen.tip.Text);
		Assert.False(loadScreen.camera.enabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The screen is picked at random only when there are several; a one-screen load screen shows its one.
	[Fact]
	public void LoadScreenPicksAmongSeveralScreensAtRandom()
	{
		Scene.Load("MainMenuTown");
		System.Collections.Generic.HashSet<int> shown = new System.Collections.Generic.HashSet<int>();
		// Each seed must show exactly one screen, and across the eight loads more than one index
		// must turn up. The 1.5 s run lets each load finish before the next one.
		for (int seed = 1; seed <= 8; seed++)
		{
			Random.seed = seed;
			LevelLoader.Instance.LoadLevel("Town_02_Main");
			LoadScreen loadScreen = (LoadScreen)Object.FindObjectOfType(typeof(LoadScreen));
			Run(0.4f);
			Assert.Single(loadScreen.screens, s => s.active);
			shown.Add(System.Array.FindIndex(loadScreen.screens, s => s.active));
			Run(1.5f);
		}
		Assert.True(shown.Count > 1);

		LoadScreen single = (LoadScreen)Object.FindObjectOfType(typeof(LoadScreen));
		// Keeps only the third screen, so the scene's load screen needs at least three. A lone
		// screen must be shown without any random pick.
		single.screens = new GameObject[] { single.screens[2] };
		LevelLoader.Instance.LoadLevel("Jerico");
		Run(0.4f);
		Assert.True(single.screens[0].active);
	}

	// Fade callbacks the load screen did not ask for change nothing: a fade-out message in the
	// middle of a load leaves input blocked and the screen up, and a load made without it shows no screen.
	[Fact]
	public void LoadScreenIgnoresStrayFadeCallbacks()
	{
		Scene.Load("MainMenuTown");
		LevelLoader.Instance.LoadLevel("Town_02_Main");
		LoadScreen loadScreen = (LoadScreen)Object.FindObjectOfType(typeof(LoadScreen));
		Run(0.3f);
		GameUI gameUI = GlobalPointers.Instance.gameUI;
		// Registers the load screen as fade-out listener by hand and ends the fade at once. This
		// sends a callback in the middle of a load that the load screen never asked for.
		gameUI.SetFadeOutCompleteListener(loadScreen.gameObject, "CameraFadeOutComplete");
		gameUI.EndFadeToBlack(0f);
		// One step delivers the callback.
		EngineLoop.Step();
		Assert.True(UIManager.instance.blockInput);
		Assert.True(loadScreen.camera.enabled);
		Assert.Single(loadScreen.screens, s => s.active);
		Run(2f);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);

		// Loading straight through Application.LoadLevel skips LevelLoader, so no load screen is
		// asked for.
		Application.LoadLevel("Jerico");
		Run(2f);
		Assert.Equal("Jerico", Application.loadedLevelName);
		Assert.False(loadScreen.camera.enabled);
		Assert.DoesNotContain(loadScreen.screens, s => s.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The build's first scene sets the lite/HD flags: a lite build marks itself and starts the boot scene,
	// the full build's SetBuildInfo sets both flags as the build was configured.
	[Fact]
	public void StartScenesSetTheBuildFlags()
	{
		new GameObject("LiteStart").AddComponent<SetLiteVersion>();
		// One step runs SetLiteVersion, which sets the flag and loads BootScene.
		EngineLoop.Step();
		Assert.True(GameState.Instance.IsLiteVersion);
		Assert.Equal("BootScene", Application.loadedLevelName);

		GameObject go = new GameObject("BuildInfo");
		// Unity defers the component's Awake and OnEnable until the object is active, so they only
		// run once both flags hold the test values.
		go.SetActive(false);
		SetBuildInfo info = go.AddComponent<SetBuildInfo>();
		info.isLiteVersion = false;
		info.isHDBuild = true;
		go.SetActive(true);
		EngineLoop.Step();
		Assert.False(GameState.Instance.IsLiteVersion);
		Assert.True(GameState.Instance.IsHD);
	}

	// A button of the current scene's UI, with a value-changed delegate.
	static UIButton Button(System.Action pressed)
	{
		UIButton button = new GameObject("Button").AddComponent<UIButton>();
		// A tap fires the value-changed delegate, and that is how presses are counted.
		button.SetValueChangedDelegate(control => pressed());
		return button;
	}
}
