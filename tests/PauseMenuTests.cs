using UnityEngine;
using Xunit;

// The in-game pause menu with its tabs.
public class PauseMenuTests : GameTest
{
	// A level in free roam (no briefing) with its music, the player and the camera rig following him.
	static AudioSource Level()
	{
		Scene.Load("Town_02_Main");
		Scene.PlayerWithCameras();
		AudioSource music = new GameObject("Music").AddComponent<AudioSource>();
		// A looped clip keeps the music playing until pausing stops it.
		music.clip = new AudioClip();
		music.loop = true;
		Scene.Level(LevelState.LEVEL.JERICO, l => {
			l.normalState = Scene.State(l, "Normal", "");
			l.normalState.GetComponent<StateParams>().showMissionOnStart = false;
			l.defaultLevelMusic = music;
		});
		Scene.Pointers();
		Run(2f);
		return music;
	}

	[Fact]
	public void MenuButtonPausesAndReopensTheLastTab()
	{
		AudioSource music = Level();
		MenuController menu = GlobalPointers.Instance.menuController;
		Renderer healthBar = GlobalPointers.Instance.playerHUD.healthProgressBar.renderer;
		Assert.True(music.isPlaying);

		Scene.Tap(menu.mapToggle);
		Run(0.5f);
		Assert.True(menu.IsVisible);
		// Opening the menu pauses time, stops the music and turns off the HUD and the main camera.
		Assert.Equal(0f, Time.timeScale);
		Assert.False(music.isPlaying);
		Assert.False(healthBar.enabled);
		Assert.False(GlobalPointers.Instance.mainCameraCamera.enabled);
		// The chosen tab's label is white, the others black.
		Assert.Equal(Color.white, menu.mapPanelTab.spriteText.Color);
		Scene.Tap(menu.optionsPanelTab);
		Run(0.5f);
		Assert.Equal(Color.black, menu.mapPanelTab.spriteText.Color);

		Scene.Tap(menu.mapToggle);
		Run(0.5f);
		Assert.False(menu.IsVisible);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(music.isPlaying);
		Assert.True(healthBar.enabled);
		Assert.True(GlobalPointers.Instance.mainCameraCamera.enabled);

		// Reopening shows the options tab, the last one chosen, not the map.
		Scene.Tap(menu.mapToggle);
		Run(0.5f);
		Assert.Same(menu.optionsPanel, menu.menuPanelManager.CurrentPanel);
		Assert.True(menu.optionsPanelTab.Value);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The menu toggle flashes for an affordable upgrade, with its tutorial: opening the menu
	// cancels the tutorial, stops the flash and opens the upgrade tab; no flash while it is open.
	[Fact]
	public void OpeningCancelsTheTutorialAndTheFlash()
	{
		Level();
		MenuController menu = GlobalPointers.Instance.menuController;
		TutorialController tutorials = GlobalPointers.Instance.gameUI.tutorialController;
		// This Text renderer being enabled shows that tutorial 7 is up.
		Renderer tutorialText = tutorials.tutorials[7].transform.Find("Text").GetComponent<Renderer>();
		tutorials.ShowTutorial(7);
		menu.FlashMenuToggle(true);
		menu.SetNextMenuTabIndex((int)MenuController.MenuTabs.UPGRADE);
		Run(0.5f);
		Assert.True(tutorialText.enabled);
		// While flashing, the toggle is scaled away from one.
		Assert.NotEqual(Vector3.one, menu.mapToggle.transform.localScale);

		Scene.Tap(menu.mapToggle);
		Run(0.5f);
		Assert.False(tutorialText.enabled);
		Assert.Equal(Vector3.one, menu.mapToggle.transform.localScale);
		Assert.Same(menu.upgradePanel, menu.menuPanelManager.CurrentPanel);
		// A flash asked for while the menu is open is ignored.
		menu.FlashMenuToggle(true);
		Run(0.5f);
		Assert.Equal(Vector3.one, menu.mapToggle.transform.localScale);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The options page's Quit asks first: Cancel keeps the game, Ok goes back to the main menu.
	[Fact]
	public void QuitAsksThenLoadsTheMainMenu()
	{
		Level();
		MenuController menu = GlobalPointers.Instance.menuController;
		MessageDialog dialog = GlobalPointers.Instance.gameUI.messageDialog;
		GameOptionsMenu options = menu.optionsPanel.GetComponentInChildren<GameOptionsMenu>();
		Scene.Tap(menu.mapToggle);
		Scene.Tap(menu.optionsPanelTab);
		Run(0.5f);

		Scene.Tap(options.quitButton);
		Run(0.5f);
		Assert.Equal("[#000000FF]Quit the game and go back to the main menu?", dialog.messageText.Text);
		Scene.Tap(dialog.cancelButton);
		Run(1f);
		Assert.True(menu.IsVisible);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);

		Scene.Tap(options.quitButton);
		Scene.Tap(dialog.okButton);
		Run(5f);
		Assert.Equal("MainMenuTown", Application.loadedLevelName);
		Assert.False(menu.IsVisible);
		// Leaving for the main menu puts time back to 1.
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
