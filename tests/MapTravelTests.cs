/*
 * Tests of the world map, all starting from the town scene. Town() loads it, locks the prison
 * behind progress 10 and returns the MapController. Each test then adjusts game data and location
 * settings and opens the map, either through a trigger or the map toggle. It picks a location's
 * radio button, launches, and checks the loaded scene and the mission values handed to LevelState.
 * The last test checks the alert icon and the safe-point fields that SetNextDestination writes
 * into GameData.
 */
using UnityEngine;
using Xunit;

// World map travel.
public class MapTravelTests : GameTest
{
	/// <summary>
	/// The LEVEL enum values cast to int serve as indexes into both map.mapLocations and the
	/// GameData arrays.
	/// </summary>
	const int town = (int)LevelState.LEVEL.TOWN, jericoIndex = (int)LevelState.LEVEL.JERICO, prison = (int)LevelState.LEVEL.PRISON;

	// The GameUI map with its locations (the prison set to open at progress 10), then the town level with the player.
	static MapController Town()
	{
		Scene.Load("Town_02_Main");
		MapController map = GlobalPointers.Instance.mapController;
		// The tests set storyProgress to 5, below this 10, so the prison stays locked: its radio
		// button is hidden and cannot be checked.
		map.mapLocations[prison].unlockedAtProgLevel = 10;
		Run(0.1f);
		Scene.PlayerWithCameras();
		// The Normal state has an empty description and showMissionOnStart off, so no mission
		// window covers the map when the level starts.
		Scene.Level(LevelState.LEVEL.TOWN, l => {
			l.normalState = Scene.State(l, "Normal", "");
			l.normalState.GetComponent<StateParams>().showMissionOnStart = false;
		});
		Scene.Pointers();
		Run(1f);
		return map;
	}

	[Fact]
	public void TriggerOpensTheMapAndTravelLoadsTheLocation()
	{
		MapController map = Town();
		LoadSaveController.Instance.gameData.storyProgress = 5;
		// Two collected stars against maxStars 3 produce the "2/3" label checked after the tap.
		LoadSaveController.Instance.gameData.collectedStars[(int)LevelState.LEVEL.JERICO] = 2;
		MapInteractiveLocation jerico = map.mapLocations[jericoIndex];
		jerico.defaultSettings.levelState = Mission.MISION_TYPE.Story;
		jerico.defaultSettings.storyStateIndex = 2;
		jerico.maxStars = 3;
		// The sign sits at x = 4 with a trigger collider, so moving the player 4 units along x
		// puts it inside the trigger.
		GameObject sign = new GameObject("MapSign");
		sign.transform.position = new Vector3(4, 1, 0);
		sign.AddComponent<BoxCollider>().isTrigger = true;
		sign.AddComponent<ShowMapOnTrigger>();

		PlayerPointers.Instance.GetComponent<CharacterController>().Move(new Vector3(4, 0, 0));
		Run(0.5f);
		Assert.True(GlobalPointers.Instance.menuController.IsVisible);
		Assert.Same(GlobalPointers.Instance.menuController.mapPanel, GlobalPointers.Instance.menuController.menuPanelManager.CurrentPanel);
		// Nothing is picked yet, so there is no launch button; the town is the current location,
		// so its button is disabled; the prison is hidden because it is locked.
		Assert.True(map.launchLevelButton.IsHidden());
		Assert.False(map.mapLocations[town].radioButton.controlIsEnabled);
		Assert.True(map.mapLocations[prison].radioButton.IsHidden());

		Scene.Tap(jerico.radioButton);
		Assert.Equal("2/3", jerico.levelStars.Text);
		Assert.False(map.launchLevelButton.IsHidden());
		Scene.Tap(map.launchLevelButton);
		Run(5f);
		// Travel passes the location's defaultSettings (Story, index 2) and its map index on to
		// LevelState for the next level.
		Assert.Equal("JERICO", Application.loadedLevelName);
		Assert.Equal(Mission.MISION_TYPE.Story, LevelState.Instance.nextLevelMission);
		Assert.Equal(2, LevelState.Instance.nextLevelStoryIndex);
		Assert.Equal(jericoIndex, LevelState.Instance.currentMapLevel);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Launching asks first for a completed location that wants confirmation, and in arcade mode,
	// whose Ok switches to adventure mode and travels.
	[Fact]
	public void LaunchAsksForRepeatsAndInArcadeMode()
	{
		MapController map = Town();
		MapInteractiveLocation jerico = map.mapLocations[jericoIndex];
		// The confirmation applies only together with levelCompleted set, which is why both are
		// set here.
		jerico.defaultSettings.repeatLevelConfirmation = true;
		LoadSaveController.Instance.gameData.levelCompleted[(int)LevelState.LEVEL.JERICO] = 1;
		MessageDialog dialog = GlobalPointers.Instance.gameUI.messageDialog;
		Scene.Tap(GlobalPointers.Instance.menuController.mapToggle);
		Scene.Tap(jerico.radioButton);

		Scene.Tap(map.launchLevelButton);
		Assert.Equal("[#000000FF]Repeat the events at this location?", dialog.messageText.Text);
		Scene.Tap(dialog.cancelButton);
		Run(1f);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);

		// After the cancel, the second launch shows the arcade message. Its Ok clears arcadeMode
		// and loads JERICO within the same wait, with no further question.
		GameState.Instance.arcadeMode = true;
		Scene.Tap(map.launchLevelButton);
		Assert.StartsWith("[#000000FF]Traveling is only available in adventure mode.", dialog.messageText.Text);
		Scene.Tap(dialog.okButton);
		Run(5f);
		Assert.False(GameState.Instance.arcadeMode);
		Assert.Equal("JERICO", Application.loadedLevelName);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A location the progress has not unlocked can't be picked, and nothing travels without a pick;
	// at a listed progress level a location takes that level's settings (here another scene).
	[Fact]
	public void ProgressDecidesWhereTravelGoes()
	{
		MapController map = Town();
		LoadSaveController.Instance.gameData.storyProgress = 5;
		MapInteractiveLocation jerico = map.mapLocations[jericoIndex];
		// The one progLvs entry matches storyProgress 5, so its settings replace the defaults: the
		// alternative scene "Jerico_Burning" and story index 1.
		jerico.progLvs = new MapLocationProgLevels[] { new MapLocationProgLevels() };
		jerico.progLvs[0].progLV = 5;
		jerico.progLvs[0].settings = new MapLocationSettings();
		jerico.progLvs[0].settings.alternativeScene = true;
		jerico.progLvs[0].settings.alternativeSceneName = "Jerico_Burning";
		jerico.progLvs[0].settings.storyStateIndex = 1;
		Scene.Tap(GlobalPointers.Instance.menuController.mapToggle);

		Scene.Tap(map.mapLocations[prison].radioButton);
		// The tap on the locked prison leaves its radio button unchecked. Calling TravelToLocation
		// with nothing picked keeps the town loaded.
		Assert.False(map.mapLocations[prison].radioButton.Value);
		Assert.True(map.launchLevelButton.IsHidden());
		map.TravelToLocation();
		Run(1f);
		Assert.Equal("Town_02_Main", Application.loadedLevelName);

		Scene.Tap(jerico.radioButton);
		Scene.Tap(map.launchLevelButton);
		Run(5f);
		Assert.Equal("Jerico_Burning", Application.loadedLevelName);
		Assert.Equal(1, LevelState.Instance.nextLevelStoryIndex);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The saved next destination wears the golden alert on the map; a new destination becomes the safe point.
	[Fact]
	public void NextDestinationCarriesTheAlertAndTheSafePoint()
	{
		// The saved destination is written before Town() loads the scene, and the alert test reads
		// it from there.
		PlayerPrefs.SetInt("NextDestination0", jericoIndex);
		MapController map = Town();
		Scene.Tap(GlobalPointers.Instance.menuController.mapToggle);
		Run(0.5f);
		Assert.False(map.mapLocations[jericoIndex].alertIcon.IsHidden());
		Assert.True(map.mapLocations[town].alertIcon.IsHidden());

		map.mapLocations[prison].defaultSettings.levelState = Mission.MISION_TYPE.Story;
		map.mapLocations[prison].defaultSettings.storyStateIndex = 4;
		// The safe-point fields take the prison's ID, its index and the state type and story index
		// from its defaultSettings.
		map.SetNextDestination(prison);
		map.SetAlertIcon(-1, true);
		GameData gameData = LoadSaveController.Instance.gameData;
		Assert.Equal("PRISON", gameData.lastSafeLocationID);
		Assert.Equal(prison, gameData.nextDestination);
		Assert.Equal(Mission.MISION_TYPE.Story, gameData.lastSafeLocationStateType);
		Assert.Equal(4, gameData.lastSafeLocationStoryIndex);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
