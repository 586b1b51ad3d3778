using System;
using System.IO;
using UnityEngine;
using Xunit;

// Saving and loading the player's progress (profile, money, progress, weapons, safe point, options).
public class SaveLoadTests : GameTest
{
	// In the pause menu's save tab the player taps Save: the profile goes to PlayerPrefs, the file is
	// written and the "Game saved" dialog tells so.
	[Fact]
	public void SaveButtonWritesTheProfile()
	{
		Scene.Load("Town_02_Main");
		GameData gd = LoadSaveController.Instance.gameData;
		gd.money = 1500;
		gd.storyProgress = 12;
		gd.weaponPaths[1] = "Shotgun";
		gd.weaponLevels[1] = 2;
		gd.lastSafeLocationID = "Jerico";
		// One frame passes before the tap, with the changed data in place.
		EngineLoop.Step();

		GameUI gameUI = GlobalPointers.Instance.gameUI;
		Scene.Tap(gameUI.menuController.saveMenuController.saveButton);

		Assert.Equal(1500, PlayerPrefs.GetInt("PlayerMoney0"));
		Assert.Equal(12, PlayerPrefs.GetInt("StoryProgressPlayer0"));
		Assert.Equal("Shotgun", PlayerPrefs.GetString("WeaponPath1"));
		Assert.Equal(2, PlayerPrefs.GetInt("WeaponLevel1"));
		Assert.Equal("Jerico", PlayerPrefs.GetString("LastSafeLocationID0"));
		// The PlayerPrefs file this variable names holds one tab-separated key and value per line.
		Assert.Contains("PlayerMoney0\t1500", File.ReadAllText(Environment.GetEnvironmentVariable("THEKID_PLAYERPREFS")));
		// The text opens with a black colour tag.
		Assert.Equal("[#000000FF]Game saved", gameUI.messageDialog.messageText.Text);
		// The dialog offers OK only.
		Assert.True(gameUI.messageDialog.okButton.controlIsEnabled);
		Assert.False(gameUI.messageDialog.cancelButton.controlIsEnabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// What was saved comes back at the next start (the boot loads the save), whatever was changed
	// after the save: money, progress, stars, weapons, safe point and options.
	[Fact]
	public void SaveIsReadBackAtTheNextStart()
	{
		Scene.Load("Town_02_Main");
		GameData gd = LoadSaveController.Instance.gameData;
		gd.money = 1500;
		gd.storyProgress = 12;
		gd.collectedStars[3] = 2;
		gd.weaponPaths[2] = "GattlingGun";
		gd.weaponAmmo[2] = 150;
		gd.lastSafeLocationID = "Jerico";
		gd.lastSafeLocationStoryIndex = 3;
		gd.musicVolume = 0.8f;
		LoadSaveController.Instance.Save();

		// Changed after the save, so only a real load can bring the saved values back.
		gd.money = 0;
		gd.storyProgress = 0;
		gd.collectedStars[3] = 0;
		gd.weaponPaths[2] = "StartingGattlingGun";
		gd.weaponAmmo[2] = 0;
		gd.lastSafeLocationID = "Town_02_Main";
		gd.lastSafeLocationStoryIndex = 0;
		gd.musicVolume = 0.4f;
		// The engine starts over and the boot scene loads again, as at a new start.
		EngineLoop.Reset();
		Program.LoadBootScene();
		EngineLoop.Step();

		GameData loaded = LoadSaveController.Instance.gameData;
		Assert.Equal(1500, loaded.money);
		Assert.Equal(12, loaded.storyProgress);
		Assert.Equal(2, loaded.collectedStars[3]);
		Assert.Equal("GattlingGun", loaded.weaponPaths[2]);
		Assert.Equal(150, loaded.weaponAmmo[2]);
		Assert.Equal("Jerico", loaded.lastSafeLocationID);
		Assert.Equal(3, loaded.lastSafeLocationStoryIndex);
		Assert.Equal(0.8f, loaded.musicVolume);
	}

	// A save made in arcade (quick play) keeps the adventure's weapons and safe point out.
	[Fact]
	public void ArcadeSaveLeavesWeaponsAndSafePointAlone()
	{
		Scene.Load("Town_02_Main");
		// In arcade mode the save leaves the weapon and safe-point keys unwritten.
		GameState.Instance.arcadeMode = true;
		GameData gd = LoadSaveController.Instance.gameData;
		gd.money = 700;
		gd.weaponPaths[1] = "Shotgun";
		gd.lastSafeLocationID = "Jerico";
		LoadSaveController.Instance.Save();

		Assert.Equal(700, PlayerPrefs.GetInt("PlayerMoney0"));
		// HasKey, not the value: the key must not be written at all.
		Assert.False(PlayerPrefs.HasKey("WeaponPath1"));
		Assert.False(PlayerPrefs.HasKey("LastSafeLocationID0"));
	}

	// Entering a safe state makes it the safe point and autosaves it; once the player turns autosave
	// off in the save tab (a tap before the menu loaded the option is ignored) the safe point is no longer written.
	[Fact]
	public void SafeStatesAutosaveUntilAutosaveIsTurnedOff()
	{
		Scene.Load("Jerico");
		Scene.Cameras();
		Scene.Player(Vector3.zero);
		// The level starts in story state 1, and entering that safe state autosaves.
		LevelState.Instance.nextLevelMission = Mission.MISION_TYPE.Story;
		LevelState.Instance.nextLevelStoryIndex = 1;
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l =>
		{
			l.storyStates = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				l.storyStates[i] = Scene.State(l, "Story" + i, "");
				l.storyStates[i].GetComponent<StateParams>().safeState = true;
			}
		});
		Run(0.2f);
		Assert.Equal("Jerico", PlayerPrefs.GetString("LastSafeLocationID0"));
		Assert.Equal((int)Mission.MISION_TYPE.Story, PlayerPrefs.GetInt("LastSafeLocationStateType0"));
		Assert.Equal(1, PlayerPrefs.GetInt("LastSafeLocationStoryIndex0"));

		SaveMenu saveMenu = GlobalPointers.Instance.menuController.saveMenuController;
		// Two taps before the menu loaded the option: both are ignored, autosave stays 1.
		Scene.Tap(saveMenu.autosaveToggle);
		Scene.Tap(saveMenu.autosaveToggle);
		Assert.Equal(1, LoadSaveController.Instance.gameData.autoSave);
		// Loading the option first is what lets the next tap take effect.
		saveMenu.LoadAutoSaveOption();
		Scene.Tap(saveMenu.autosaveToggle);
		Assert.Equal(0, LoadSaveController.Instance.gameData.autoSave);

		// Entering another safe state still updates the safe point in the game data...
		level.SetState(Mission.MISION_TYPE.Story, 2, 0, 0);
		Run(0.2f);
		Assert.Equal(2, LoadSaveController.Instance.gameData.lastSafeLocationStoryIndex);
		// ...but with autosave off, PlayerPrefs keeps the earlier index 1.
		Assert.Equal(1, PlayerPrefs.GetInt("LastSafeLocationStoryIndex0"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The save singletons stay single: a second SaveAndLoad or PlayerProfile logs an error and
	// the first one stays in use.
	[Fact]
	public void SecondSaveSingletonLogsAnError()
	{
		// The existing instances are taken first, to check they remain the ones in use.
		SaveAndLoad saveAndLoad = SaveAndLoad.Instance;
		PlayerProfile profile = PlayerProfile.Instance;
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		// The errors are written to the console, so it is captured here.
		Console.SetOut(log);
		try
		{
			new SaveAndLoad();
			new PlayerProfile();
		}
		finally
		{
			// Restored in finally, so later output goes to the console even if a constructor
			// throws.
			Console.SetOut(console);
		}
		Assert.Contains("Error: Cannot have two instances of singleton", log.ToString());
		Assert.Contains("Error: Cannot have two instances of PlayerProfile", log.ToString());
		Assert.Same(saveAndLoad, SaveAndLoad.Instance);
		Assert.Same(profile, PlayerProfile.Instance);
	}
}
