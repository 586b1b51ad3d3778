/*
 * Drives the options panel and the credits scene through simulated input, then checks saved data,
 * PlayerPrefs, audio volumes and the loaded scene. Level builds the town with the player and the
 * global pointers and returns the options controller. Slide feeds a slider a drag and then a
 * release at a chosen fraction of its length. Each test advances the engine with Run between steps
 * and ends by checking that no exception was logged.
 */
using UnityEngine;
using Xunit;

// The options panel (volumes, erase data) and the credits roll.
public class OptionsCreditsTests : GameTest
{
	// A finger dragged along a slider to `value`, then lifted.
	static void Slide(UISlider slider, float value)
	{
		// The touch point's local x is value minus 0.5, so 0.25 lands at -0.25. The volume asserts
		// below expect the slider to map local x from -0.5 to 0.5 onto 0 to 1.
		Vector3 point = slider.transform.TransformPoint(new Vector3(value - 0.5f, 0, 0));
		POINTER_INFO p = new POINTER_INFO();
		// The ray starts five units back along -z and runs along +z through the point, so it
		// crosses the slider exactly there.
		p.ray = new Ray(point - Vector3.forward * 5, Vector3.forward);
		p.evt = POINTER_INFO.INPUT_EVENT.DRAG;
		slider.OnInput(ref p);
		p.evt = POINTER_INFO.INPUT_EVENT.RELEASE;
		slider.OnInput(ref p);
	}

	static OptionsMenuController Level()
	{
		Scene.Load("Town_02_Main");
		Scene.PlayerWithCameras();
		Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		Scene.Pointers();
		Run(1f);
		return GlobalPointers.Instance.menuController.optionsController;
	}

	[Fact]
	public void SlidersSetTheVolumesAndCreditsOpenTheCreditsScene()
	{
		OptionsMenuController options = Level();
		GameObject musicObject = new GameObject("LevelMusic");
		// Tagged Music, this source takes the music volume, while the untagged gunshot source
		// below takes the sound-effect volume.
		musicObject.tag = "Music";
		AudioSource music = musicObject.AddComponent<AudioSource>();
		AudioSource gunshot = new GameObject("Gunshot").AddComponent<AudioSource>();
		options.soundFXTest.clip.length = 1f;
		// Showing the menu and its options tab loads the saved options first; without that step
		// the slides write nothing, as SlidersWriteNothingBeforeTheOptionsAreLoaded checks.
		GlobalPointers.Instance.menuController.ShowMenu();
		Scene.Tap(GlobalPointers.Instance.menuController.optionsPanelTab);
		Run(0.5f);

		Slide(options.soundFXVolume, 0.25f);
		Slide(options.musicVolume, 0.75f);
		GameData data = LoadSaveController.Instance.gameData;
		Assert.Equal(0.25f, data.soundFXVolume, 3);
		Assert.Equal(0.75f, data.musicVolume, 3);
		Assert.Equal(0.25f, gunshot.volume, 3);
		Assert.Equal(0.75f, music.volume, 3);
		Assert.True(options.soundFXTest.isPlaying);

		Scene.Tap(options.creditsButton);
		Run(5f);
		Assert.Equal("Credits", Application.loadedLevelName);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Erasing asks first: Cancel keeps the save, OK clears PlayerPrefs and the progress in memory.
	[Fact]
	public void EraseDataAsksBeforeClearingTheSave()
	{
		OptionsMenuController options = Level();
		LoadSaveController.Instance.gameData.money = 700;
		LoadSaveController.Instance.SaveMoney();
		MessageDialog dialog = GlobalPointers.Instance.gameUI.messageDialog;
		Scene.Tap(options.eraseDataButton);
		Assert.StartsWith("[#000000FF]Are you sure", dialog.messageText.Text);
		Scene.Tap(dialog.cancelButton);
		// Cancel leaves the 700 that SaveMoney stored under this key.
		Assert.Equal(700, PlayerPrefs.GetInt("PlayerMoney0"));

		Scene.Tap(options.eraseDataButton);
		Scene.Tap(dialog.okButton);
		Assert.False(PlayerPrefs.HasKey("PlayerMoney0"));
		Assert.Equal(0, LoadSaveController.Instance.gameData.money);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Before the menu has loaded the saved options, moving a slider writes nothing.
	[Fact]
	public void SlidersWriteNothingBeforeTheOptionsAreLoaded()
	{
		OptionsMenuController options = Level();
		float saved = LoadSaveController.Instance.gameData.musicVolume;
		Slide(options.musicVolume, 0.1f);
		Assert.Equal(saved, LoadSaveController.Instance.gameData.musicVolume);
	}

	// The Credits scene: the text scrolls by itself until a finger touches the list; Exit goes back to the town.
	[Fact]
	public void CreditsRollUntilTouchedThenExitToTheTown()
	{
		Scene.Load("Credits");
		GameObject go = new GameObject("Credits");
		go.SetActive(false);
		Credits credits = go.AddComponent<Credits>();
		credits.creditsFile = new TextAsset("The Kid\nProgramming ...");
		credits.scrollList = Scene.Child(go, "List", Vector3.zero).AddComponent<UIScrollList>();
		credits.spriteText = Scene.Child(go, "Text", Vector3.zero).AddComponent<SpriteText>();
		// With ten seconds for the whole roll, the two seconds run below should scroll about 0.2
		// of the way, and the assert accepts anything above 0.15.
		credits.scrollingTime = 10f;
		go.SetActive(true);
		Run(2f);
		Assert.Equal("The Kid\nProgramming ...", credits.spriteText.Text);
		float position = credits.scrollList.ScrollPosition;
		Assert.True(position > 0.15f);
		// A press on the list stops the automatic scroll, so the position stays the same through
		// the next second.
		POINTER_INFO touch = new POINTER_INFO();
		touch.evt = POINTER_INFO.INPUT_EVENT.PRESS;
		credits.scrollList.OnInput(ref touch);
		Run(1f);
		Assert.Equal(position, credits.scrollList.ScrollPosition);

		credits.SendMessage("Exit");
		Run(5f);
		Assert.Equal("MainMenuTown", Application.loadedLevelName);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
