/*
 * Builds the GameUI prefab in code. It creates a root object with a GameUI component and adds
 * every piece below it: the UI camera, the fade sprite, menu, HUD, radar panel, on-screen
 * messages, dialogs, tutorials and game-over screen. Each builder adds components, assigns their
 * fields and stores the main ones on GameUI. BuildMenu runs before BuildHUD and the radar panel
 * because both wire into the MenuController it returns. Every object is made through Child, which
 * copies the parent's layer, so the whole tree shares the root's UI layer.
 */
using UnityEngine;

// Prefab "GameUI": the persistent UI root that GlobalPointers instantiates when the scene holds none.
// Every component that GameUI's fields name, with the child controls their code uses, wired as in the inspector.
// Blank sprites stand for the art.
//
// GameUI [GameUI]
//   UICamera [Camera] (tag HUDCamera)
//   FadeToBlack [SimpleSprite]
//   HUD [PlayerHUDManager]: HUDPanel, PlayerHealthPanel, MenuTogglePanel, MoveJoystickPanel, FireJoystickPanel,
//                           WeaponButtonsPanel, ExtraLifebarsPanel, ShakeDevice, Survival
//   RadarTargets [UIPanel] (radarTargetsParent, MenuController.targetsPanel)
//   HUDMessage [HUDMessage], FullscreenMessage [FullscreenMessage]
//   Menu [MenuController, UIPanel]: Tabs (each [UIPanelTab, SetMenuTabTextColor]), Panels [UIPanelManager]:
//                                   Map [MapController] with a location per level [UIRadioBtn, MapInteractiveLocation],
//                                   Mission [MissionMenu], Upgrade [UpgradeController],
//                                   Options [OptionsMenuController] with GameOptions [GameOptionsMenu], SaveLoad [SaveMenu]
//   Dialog [DialogController], MessageDialog [MessageDialog], Tutorials [TutorialController], GameOver [GameOverMenu]
static class GameUIPrefab
{
	// The UI sits on its own layer, the only one the UI camera sees
	const int uiLayer = 5;

	/// <summary>
	/// Builds the whole tree under one root and returns that root. The order matters only where a
	/// later step needs an object made earlier, such as the menu controller.
	/// </summary>
	[Resource("GameUI")]
	static GameObject Build()
	{
		GameObject root = new GameObject("GameUI");
		// This must be set before any child exists, because Child copies the parent's layer. That
		// way every descendant lands on layer 5 and stays visible to a camera whose mask is 1 <<
		// 5.
		root.layer = uiLayer;
		GameUI gameUI = root.AddComponent<GameUI>();

		// The UI camera (each scene's UIManager casts input through it, see SetUIManager)
		GameObject uiCameraObject = Child(root, "UICamera", new Vector3(0f, 0f, -10f));
		// The tag lets code look the UI camera up by tag instead of through a GameUI reference.
		uiCameraObject.tag = "HUDCamera";
		Camera uiCamera = uiCameraObject.AddComponent<Camera>();
		uiCamera.orthographic = true;
		// An orthographic size of 10 is half the view height, so the camera sees 20 units from top
		// to bottom.
		uiCamera.orthographicSize = 10f;
		// Clearing only depth keeps whatever lower-depth cameras drew, so the UI draws over the
		// game view instead of wiping it.
		uiCamera.clearFlags = CameraClearFlags.Depth;
		uiCamera.depth = 1f;
		// 1 << 5 is 32, a mask with only bit 5 set, so this camera renders UI-layer objects and
		// nothing else.
		uiCamera.cullingMask = 1 << uiLayer;
		gameUI.UICamera = uiCamera;

		// Black over the whole screen (the camera shows 30 x 20 units)
		gameUI.fadeSprite = Sprite<SimpleSprite>(root, "FadeToBlack", new Vector3(0f, 0f, -5f));
		// A height of 20 matches twice the orthographic size of 10. At z -5 the sprite is nearer
		// the camera (at z -10) than the HUD at z 0, so it covers it.
		gameUI.fadeSprite.SetSize(30f, 20f);

		// The menu is built first because BuildHUD wires the menu toggle button to this
		// controller.
		MenuController menuController = BuildMenu(root, gameUI);
		BuildHUD(root, gameUI, menuController);

		// Radar markers live here (the menu dismisses this panel while it is open)
		GameObject radarTargets = Child(root, "RadarTargets", Vector3.zero);
		// One UIPanel serves two roles: the menu controller holds it as targetsPanel, and GameUI
		// holds its transform as the parent for radar markers.
		menuController.targetsPanel = radarTargets.AddComponent<UIPanel>();
		gameUI.radarTargetsParent = radarTargets.transform;

		// The HUD message sits 4 units above the screen centre, and its UIPanel and text share one
		// object.
		GameObject hudMessageObject = Child(root, "HUDMessage", new Vector3(0f, 4f, 0f));
		HUDMessage hudMessage = hudMessageObject.AddComponent<HUDMessage>();
		hudMessage.messagePanel = hudMessageObject.AddComponent<UIPanel>();
		hudMessage.messageText = Label(hudMessageObject, "MessageText", Vector3.zero, "");
		gameUI.hudMessage = hudMessage;

		// At z -1 this message is nearer the camera than the HUD objects at z 0.
		GameObject fullscreenMessageObject = Child(root, "FullscreenMessage", new Vector3(0f, 0f, -1f));
		FullscreenMessage fullscreenMessage = fullscreenMessageObject.AddComponent<FullscreenMessage>();
		fullscreenMessage.messagePanel = fullscreenMessageObject.AddComponent<UIPanel>();
		fullscreenMessage.centerMessage = Label(fullscreenMessageObject, "CenterMessage", Vector3.zero, "");
		gameUI.fullscreenMessage = fullscreenMessage;

		BuildDialog(root, gameUI);
		BuildMessageDialog(root, gameUI);
		BuildTutorials(root, gameUI);
		BuildGameOver(root, gameUI);

		return root;
	}

	/// <summary>
	/// Builds the in-game HUD under a PlayerHUDManager and fills its fields. It needs the menu
	/// controller so the menu toggle can call into it.
	/// </summary>
	static void BuildHUD(GameObject root, GameUI gameUI, MenuController menuController)
	{
		GameObject hud = Child(root, "HUD", Vector3.zero);
		PlayerHUDManager playerHUD = hud.AddComponent<PlayerHUDManager>();
		gameUI.playerHUD = playerHUD;
		// The zero z component keeps the lifebar shake in the screen plane, so it never changes
		// draw depth.
		playerHUD.lifebarShakeMagnitude = new Vector3(0.2f, 0.2f, 0f);

		GameObject hudPanel = Child(hud, "HUDPanel", Vector3.zero);
		playerHUD.hudPanel = hudPanel.AddComponent<UIPanel>();

		// Ammo: bullet icons, shell icons, heat bar
		GameObject bullets = Child(hudPanel, "Bullets", new Vector3(-4.974502f, -3.426807f, 0f));
		HUDBullets hudBullets = bullets.AddComponent<HUDBullets>();
		hudBullets.bulletsParent = Child(bullets, "BulletIcons", Vector3.zero);
		// Twelve bullet icons 0.4 apart fill a row from x 0 to 4.4 inside BulletIcons. No field
		// stores them, so they can only be reached as children.
		for (int i = 0; i < 12; i++)
		{
			Sprite<PackedSprite>(hudBullets.bulletsParent, "Bullet" + i, new Vector3(i * 0.4f, 0f, 0f));
		}
		hudBullets.reloadBulletsLabel = Label(hudBullets.bulletsParent, "ReloadLabel", new Vector3(0f, 0.8f, 0f), "Reload");
		hudBullets.shellsParent = Child(bullets, "ShellIcons", Vector3.zero);
		// Eight shell icons 0.6 apart fill a row from x 0 to 4.2. The wider spacing suits the
		// larger icons.
		for (int i = 0; i < 8; i++)
		{
			Sprite<PackedSprite>(hudBullets.shellsParent, "Shell" + i, new Vector3(i * 0.6f, 0f, 0f));
		}
		hudBullets.reloadShellsLabel = Label(hudBullets.shellsParent, "ReloadLabel", new Vector3(0f, 0.8f, 0f), "Reload");
		hudBullets.heatIndicatorParent = Child(bullets, "HeatIndicator", Vector3.zero);
		// No field holds the heat bar; it can only be reached as a child of heatIndicatorParent.
		Sprite<UIProgressBar>(hudBullets.heatIndicatorParent, "HeatBar", Vector3.zero);
		hudBullets.heatLabel = Label(hudBullets.heatIndicatorParent, "HeatLabel", new Vector3(0f, 0.8f, 0f), "");
		playerHUD.hudBullets = hudBullets;

		// Objective counter: 0 enemies, 1 barrels
		GameObject counter = Child(hudPanel, "Counter", new Vector3(6f, 8f, 0f));
		HUDCounter hudCounter = counter.AddComponent<HUDCounter>();
		// The icon index follows the order of this array literal, so reordering these two entries
		// swaps which icon shows for each objective.
		hudCounter.icons = new PackedSprite[] {
			Sprite<PackedSprite>(counter, "EnemiesIcon", Vector3.zero),
			Sprite<PackedSprite>(counter, "BarrelsIcon", Vector3.zero)
		};
		hudCounter.counterText = Label(counter, "CounterText", new Vector3(1f, 0f, 0f), "");
		playerHUD.hudCounter = hudCounter;

		GameObject timer = Child(hudPanel, "Timer", new Vector3(0f, 8f, 0f));
		HUDTimer hudTimer = timer.AddComponent<HUDTimer>();
		// Minutes and seconds sit 0.6 units either side of the timer's centre and start as "00".
		// The best time sits one unit below them.
		hudTimer.minText = Label(timer, "Minutes", new Vector3(-0.6f, 0f, 0f), "00");
		hudTimer.secText = Label(timer, "Seconds", new Vector3(0.6f, 0f, 0f), "00");
		hudTimer.bestText = Label(timer, "Best", new Vector3(0f, -1f, 0f), "");
		playerHUD.hudTimer = hudTimer;

		GameObject damageTexts = Child(hudPanel, "DamageTexts", Vector3.zero);
		playerHUD.damageText = damageTexts.AddComponent<DamageTextController>();
		// Ten empty labels, DamageText0 to DamageText9, are created under the
		// DamageTextController's object. No field references them, so any lookup must find them as
		// children.
		for (int i = 0; i < 10; i++)
		{
			Label(damageTexts, "DamageText" + i, Vector3.zero, "");
		}

		playerHUD.keySprite = Sprite<PackedSprite>(hudPanel, "Key", new Vector3(-10f, 6f, 0f));
		// DirectionCircle gets its own child of the HUD panel at the panel's origin, with no
		// renderer added here.
		playerHUD.aimControl = Child(hudPanel, "AimControl", Vector3.zero).AddComponent<DirectionCircle>();

		// Player health bar and health pack
		GameObject playerHealth = Child(hud, "PlayerHealthPanel", Vector3.zero);
		playerHUD.playerHealthPanel = playerHealth.AddComponent<UIPanel>();
		GameObject playerLifebar = Child(playerHealth, "PlayerLifebar", Vector3.zero);
		playerHUD.healthBarPositioner = playerLifebar.AddComponent<SetUIPositionByPlatform>();
		// The same object serves as the lifebarRoot and carries the platform-based positioner, so
		// moving it moves the health bar too.
		playerHUD.lifebarRoot = playerLifebar;
		playerHUD.healthProgressBar = Sprite<UIProgressBar>(playerLifebar, "HealthBar", Vector3.zero);
		playerHUD.healthPackButton = Button(playerHealth, "HealthPackButton", new Vector3(-10f, 4f, 0f), "");
		// The progress root has the same local position as the health pack button, (-10, 4), so
		// the two overlap exactly.
		playerHUD.healthPackProgressRoot = Child(playerHealth, "HealthPackProgress", new Vector3(-10f, 4f, 0f));
		playerHUD.healthPackProgress = Sprite<UIProgressBar>(playerHUD.healthPackProgressRoot, "Progress", Vector3.zero);
		playerHUD.healthPackProgressBtn = Button(playerHUD.healthPackProgressRoot, "ProgressButton", Vector3.zero, "");
		// The health pack starts unlocked in the prefab.
		playerHUD.healthPackUnlocked = true;
		// Resources.Load returns null when no clip exists at the path. Casting null gives null, so
		// a missing sound leaves this field empty instead of throwing.
		playerHUD.HealthPackUseSoundFX = (AudioClip)Resources.Load("Sounds/HealthPackUse", typeof(AudioClip));

		// Menu toggle: a tap opens or closes the menu
		GameObject menuToggle = Child(hud, "MenuTogglePanel", new Vector3(-13f, 9.5f, 0f));
		playerHUD.menuTogglePanel = menuToggle.AddComponent<UIPanel>();
		// The panel sits at (-13, 9.5) and the toggle at (-1.8, -1.8) inside it, which puts the
		// toggle at (-14.8, 7.7) relative to the UI root.
		UIStateToggleBtn mapToggle = Sprite<UIStateToggleBtn>(menuToggle, "MenuToggle", new Vector3(-1.8f, -1.8f, 0f));
		mapToggle.scriptWithMethodToInvoke = menuController;
		// The method is named by a string, so renaming MenuController.ToggleMenu also needs this
		// string changed.
		mapToggle.methodToInvoke = "ToggleMenu";
		menuController.mapToggle = mapToggle;

		// Joysticks: move in the bottom left corner of the screen, fire in the bottom right
		GameObject moveJoystickPanel = Child(hud, "MoveJoystickPanel", Vector3.zero);
		playerHUD.moveJoystickPanel = moveJoystickPanel.AddComponent<UIPanel>();
		// The touch area spans x 0 to 0.4 and y 0 to 0.6, while the fire stick's spans x 0.6 to
		// 1.0. The two never overlap and leave a 0.2-wide strip between them.
		playerHUD.moveJoystick = Joystick(moveJoystickPanel, "MoveJoystick", new Vector3(-11f, -7f, 0f), new Rect(0f, 0f, 0.4f, 0.6f));
		GameObject fireJoystickPanel = Child(hud, "FireJoystickPanel", Vector3.zero);
		playerHUD.fireJoystickPanel = fireJoystickPanel.AddComponent<UIPanel>();
		playerHUD.fireJoystick = Joystick(fireJoystickPanel, "FireJoystick", new Vector3(11f, -7f, 0f), new Rect(0.6f, 0f, 0.4f, 0.6f));

		// Weapon slots 1-3 (radio group) and the explosive buttons with their drag cursors
		GameObject weaponButtons = Child(hud, "WeaponButtonsPanel", Vector3.zero);
		playerHUD.weaponButtonsPanel = weaponButtons.AddComponent<UIPanel>();
		// The three weapon slots stack at x 12 with y values 0, 2 and 4. The field names are
		// spelled weaponButon.
		playerHUD.weaponButon1 = RadioButton(weaponButtons, "WeaponButton1", new Vector3(12f, 0f, 0f), "");
		playerHUD.weaponButon2 = RadioButton(weaponButtons, "WeaponButton2", new Vector3(12f, 2f, 0f), "");
		playerHUD.weaponButon3 = RadioButton(weaponButtons, "WeaponButton3", new Vector3(12f, 4f, 0f), "");
		// The ammo labels are the buttons' own caption labels, so writing ammo text replaces the
		// caption. Slot 1 gets no ammo label.
		playerHUD.weapon2AmmoLabel = playerHUD.weaponButon2.spriteText;
		playerHUD.weapon3AmmoLabel = playerHUD.weaponButon3.spriteText;
		// The molotov, bomb and dynamite buttons share the position (12, 6) and overlap.
		playerHUD.molotovButon = Button(weaponButtons, "MolotovButton", new Vector3(12f, 6f, 0f), "");
		playerHUD.bombButton = Button(weaponButtons, "BombButton", new Vector3(12f, 6f, 0f), "");
		playerHUD.dinamiteButton = Button(weaponButtons, "DinamiteButton", new Vector3(12f, 6f, 0f), "");
		// Only the molotov button's label becomes weapon4AmmoLabel.
		playerHUD.weapon4AmmoLabel = playerHUD.molotovButon.spriteText;
		playerHUD.molotovCursor = Sprite<PackedSprite>(weaponButtons, "MolotovCursor", Vector3.zero);
		playerHUD.bombCursor = Sprite<PackedSprite>(weaponButtons, "BombCursor", Vector3.zero);
		playerHUD.dinamiteBombCursor = Sprite<PackedSprite>(weaponButtons, "DinamiteCursor", Vector3.zero);

		// Boss and objective lifebars: each bar's parent is its Lifebar
		GameObject extraLifebars = Child(hud, "ExtraLifebarsPanel", Vector3.zero);
		playerHUD.extraLifebarsPanel = extraLifebars.AddComponent<UIPanel>();
		// Both arrays have length 4, and index i pairs each Lifebar controller with the bar made
		// under it.
		playerHUD.extraLifeBars = new UIProgressBar[4];
		playerHUD.extraLifebarsControllers = new Lifebar[4];
		for (int i = 0; i < 4; i++)
		{
			// 7 - i stacks the lifebars downward at y 7, 6, 5 and 4.
			GameObject lifebar = Child(extraLifebars, "Lifebar" + i, new Vector3(0f, 7f - i, 0f));
			playerHUD.extraLifebarsControllers[i] = lifebar.AddComponent<Lifebar>();
			playerHUD.extraLifeBars[i] = Sprite<UIProgressBar>(lifebar, "Bar", Vector3.zero);
		}

		GameObject shakeDevice = Child(hud, "ShakeDevice", Vector3.zero);
		ShakeDevicePanel shakeDevicePanel = shakeDevice.AddComponent<ShakeDevicePanel>();
		// The shake panel's UIPanel and its ShakeDevicePanel component sit on the same object.
		shakeDevicePanel.panel = shakeDevice.AddComponent<UIPanel>();
		shakeDevicePanel.deviceImage = Sprite<PackedSprite>(shakeDevice, "DeviceImage", Vector3.zero);
		playerHUD.shakeDevicePanel = shakeDevicePanel;

		// Survival hangs directly under HUD, not under HUDPanel. It shares the position (0, 8)
		// with the timer.
		GameObject survival = Child(hud, "Survival", new Vector3(0f, 8f, 0f));
		SurvivalUI survivalUI = survival.AddComponent<SurvivalUI>();
		survivalUI.survivalUIPanel = survival.AddComponent<UIPanel>();
		survivalUI.kills = Label(survival, "Kills", new Vector3(-2f, 0f, 0f), "0");
		survivalUI.best = Label(survival, "Best", new Vector3(2f, 0f, 0f), "0");
		survivalUI.shakeMagnitude = new Vector3(0.2f, 0.2f, 0f);
		playerHUD.survivalUI = survivalUI;
	}

	/// <summary>
	/// Builds the pause menu: five panels under one UIPanelManager, plus a row of tabs that switch
	/// between them. It returns the controller so the HUD and the radar panel can be wired to it.
	/// </summary>
	static MenuController BuildMenu(GameObject root, GameUI gameUI)
	{
		GameObject menu = Child(root, "Menu", Vector3.zero);
		MenuController menuController = menu.AddComponent<MenuController>();
		menuController.menuPanel = menu.AddComponent<UIPanel>();
		gameUI.menuController = menuController;

		GameObject panels = Child(menu, "Panels", Vector3.zero);
		UIPanelManager panelManager = panels.AddComponent<UIPanelManager>();
		menuController.menuPanelManager = panelManager;

		// Map
		GameObject map = Child(panels, "Map", Vector3.zero);
		// The panels get indexes 0 to 4 in this order: map, mission, upgrade, options, save/load.
		menuController.mapPanel = Panel(map, 0);
		MapController mapController = map.AddComponent<MapController>();
		// One location per level, in LevelState.LEVEL's order; the town's scene is the one LoadSaveMenu loads, the
		// code names no other level's scene, so each other level's scene takes the level's name.
		LevelState.LEVEL[] levels = (LevelState.LEVEL[])System.Enum.GetValues(typeof(LevelState.LEVEL));
		mapController.mapLocations = new MapInteractiveLocation[levels.Length];
		for (int i = 0; i < levels.Length; i++)
		{
			// Locations fill rows of six. For example, i = 7 gives x = -12 + 1 * 4 = -8 and y = 5
			// - 1 * 3 = 2, which is the second slot of the second row. At z -0.5 they sit in front
			// of the map images at z 1.
			UIRadioBtn locationButton = Sprite<UIRadioBtn>(map, levels[i].ToString(), new Vector3(-12f + (i % 6) * 4f, 5f - (i / 6) * 3f, -0.5f));
			MapInteractiveLocation location = locationButton.gameObject.AddComponent<MapInteractiveLocation>();
			location.level = levels[i];
			// Only TOWN gets a scene name that differs from its enum name.
			location.levelToLaunchName = levels[i] == LevelState.LEVEL.TOWN ? "Town_02_Main" : levels[i].ToString();
			location.levelLabel = Label(location.gameObject, "Label", new Vector3(0f, -1f, 0f), levels[i].ToString());
			location.alertIcon = Sprite<PackedSprite>(location.gameObject, "Alert", new Vector3(0f, 1f, -0.1f));
			location.starIcon = Sprite<PackedSprite>(location.gameObject, "StarIcon", new Vector3(1f, 0f, -0.1f));
			// The stars counter is the star icon's own object, so showing or hiding it also shows
			// or hides the icon.
			location.starsCounter = location.starIcon.gameObject;
			location.levelStars = Label(location.gameObject, "Stars", new Vector3(1.5f, 0f, -0.1f), "");
			// These get empty arrays and default settings rather than null, so each location
			// starts with no progress-level overrides.
			location.defaultSettings = new MapLocationSettings();
			location.progLvs = new MapLocationProgLevels[0];
			location.lockAtSpecificProgLevels = new int[0];
			mapController.mapLocations[i] = location;
		}
		mapController.launchLevelButton = Button(map, "TravelButton", new Vector3(8f, -6f, 0f), "Travel");
		mapController.currentStars = Label(map, "CurrentStars", new Vector3(8f, 6f, 0f), "");
		// Both map images share one position behind the locations, with one field per platform.
		mapController.mapImageiOS = Sprite<SimpleSprite>(map, "MapImageiOS", new Vector3(0f, 0f, 1f));
		mapController.mapImageOtherplatforms = Sprite<SimpleSprite>(map, "MapImageOtherPlatforms", new Vector3(0f, 0f, 1f));
		menuController.mapController = mapController;
		gameUI.mapController = mapController;

		// Mission briefing and completion
		GameObject mission = Child(panels, "Mission", Vector3.zero);
		menuController.missionPanel = Panel(mission, 1);
		MissionMenu missionMenu = mission.AddComponent<MissionMenu>();
		missionMenu.missionNameLabel = Label(mission, "MissionName", new Vector3(0f, 5f, 0f), "");
		missionMenu.missionDescriptionLabel = Label(mission, "MissionDescription", new Vector3(0f, 2f, 0f), "No Mission in progress");
		missionMenu.missionRewardLabel = Label(mission, "RewardLabel", new Vector3(-2f, -3f, 0f), "Reward");
		missionMenu.missionRewardMoneyLabel = Label(mission, "RewardMoney", new Vector3(2f, -3f, 0f), "");
		missionMenu.missionCompleteStamp = Sprite<PackedSprite>(mission, "CompleteStamp", new Vector3(4f, 4f, -0.5f));
		missionMenu.startMissionButton = Button(mission, "StartMissionButton", new Vector3(0f, -6f, 0f), "Start Mission");
		missionMenu.missionStartMusic = Audio(mission, "MissionStartMusic", "Music/MissionStart");
		missionMenu.missionCompleteMusic = Audio(mission, "MissionCompleteMusic", "Music/MissionComplete");
		gameUI.missionMenu = missionMenu;

		// Upgrade shop
		GameObject upgrade = Child(panels, "Upgrade", Vector3.zero);
		menuController.upgradePanel = Panel(upgrade, 2);
		UpgradeController upgradeController = upgrade.AddComponent<UpgradeController>();
		// The upgrade controller and the menu controller both hold the same upgrade panel.
		upgradeController.upgradePanel = menuController.upgradePanel;
		upgradeController.revolverButton = RadioButton(upgrade, "RevolverButton", new Vector3(-10f, 6f, 0f), "");
		upgradeController.shotgunButton = RadioButton(upgrade, "ShotgunButton", new Vector3(-10f, 4f, 0f), "");
		upgradeController.gattlingGunButton = RadioButton(upgrade, "GattlingGunButton", new Vector3(-10f, 2f, 0f), "");
		upgradeController.molotovButton = RadioButton(upgrade, "MolotovButton", new Vector3(-10f, 0f, 0f), "");
		upgradeController.armorButton = RadioButton(upgrade, "ArmorButton", new Vector3(-10f, -2f, 0f), "");
		upgradeController.bootsButton = RadioButton(upgrade, "BootsButton", new Vector3(-10f, -4f, 0f), "");
		upgradeController.clothesButton = RadioButton(upgrade, "ClothesButton", new Vector3(-10f, -6f, 0f), "");
		upgradeController.upgradeCost = Label(upgrade, "UpgradeCost", new Vector3(6f, -2f, 0f), "");
		upgradeController.starCost = Label(upgrade, "StarCost", new Vector3(6f, -3f, 0f), "");
		upgradeController.ammoCost = Label(upgrade, "AmmoCost", new Vector3(6f, -5f, 0f), "");
		upgradeController.playerMoney = Label(upgrade, "PlayerMoney", new Vector3(6f, 7f, 0f), "");
		upgradeController.playerStars = Label(upgrade, "PlayerStars", new Vector3(6f, 6f, 0f), "");
		upgradeController.upgradeDesc = Label(upgrade, "UpgradeDescription", new Vector3(0f, -4f, 0f), "");
		GameObject skinSelection = Child(upgrade, "SkinSelection", Vector3.zero);
		upgradeController.skinSelectionUI = skinSelection;
		GameObject skinCharacter = Child(skinSelection, "Character", Vector3.zero);
		upgradeController.characterSkinRenderer = skinCharacter.AddComponent<SkinnedMeshRenderer>();
		// The skin preview needs both a SkinnedMeshRenderer and an Animation on one object, and
		// the idle clip is added to it under the name "idle_01".
		upgradeController.characterSkinAnimation = skinCharacter.AddComponent<Animation>();
		upgradeController.characterSkinAnimation.AddClip((AnimationClip)Resources.Load("Skins/SkinAssets/Kid/Animations/idle_01", typeof(AnimationClip)), "idle_01");
		upgradeController.selectionArrowLeft = Button(skinSelection, "ArrowLeft", new Vector3(-3f, 0f, 0f), "");
		upgradeController.selectionArrowRight = Button(skinSelection, "ArrowRight", new Vector3(3f, 0f, 0f), "");
		GameObject weaponStats = Child(upgrade, "WeaponStats", new Vector3(6f, 2f, 0f));
		upgradeController.weaponStatsParent = weaponStats.transform;
		upgradeController.weaponPower = Label(weaponStats, "Power", new Vector3(0f, 1f, 0f), "");
		upgradeController.weaponCrit = Label(weaponStats, "Crit", Vector3.zero, "");
		upgradeController.weaponSpeed = Label(weaponStats, "Speed", new Vector3(0f, -1f, 0f), "");
		upgradeController.centerPictureParent = Child(upgrade, "CenterPicture", new Vector3(0f, 2f, 0f)).transform;
		upgradeController.weaponPictureParent = Child(upgrade, "WeaponPicture", new Vector3(-3f, 2f, 0f)).transform;
		upgradeController.weaponUpgradePictureParent = Child(upgrade, "WeaponUpgradePicture", new Vector3(3f, 2f, 0f)).transform;
		upgradeController.weaponUpgradeArrow = Sprite<PackedSprite>(upgrade, "UpgradeArrow", new Vector3(0f, 2f, 0f));
		// The armor and boots pictures share the centre spot at (0, 2) with the upgrade arrow.
		// Their fields hold GameObjects, not sprites.
		upgradeController.imagenChaleco = Sprite<PackedSprite>(upgrade, "ArmorPicture", new Vector3(0f, 2f, 0f)).gameObject;
		upgradeController.imagenBotas = Sprite<PackedSprite>(upgrade, "BootsPicture", new Vector3(0f, 2f, 0f)).gameObject;
		upgradeController.upgradeButton = Button(upgrade, "UpgradeButton", new Vector3(6f, -7f, 0f), "Upgrade");
		// The BuyAmmo root sits at the same point as the AmmoCost label, (6, -5), and its button
		// sits at the root's origin.
		GameObject buyAmmo = Child(upgrade, "BuyAmmo", new Vector3(6f, -5f, 0f));
		upgradeController.buyAmmoRoot = buyAmmo;
		upgradeController.buyAmmoButton = Button(buyAmmo, "BuyAmmoButton", Vector3.zero, "Buy");
		upgradeController.buyUpgradeSoundFX = Audio(upgrade, "BuyUpgradeSound", "Sounds/BuyUpgrade");
		menuController.upgradeController = upgradeController;

		// Options
		GameObject options = Child(panels, "Options", Vector3.zero);
		menuController.optionsPanel = Panel(options, 3);
		OptionsMenuController optionsController = options.AddComponent<OptionsMenuController>();
		optionsController.soundFXVolume = Sprite<UISlider>(options, "SoundFXVolume", new Vector3(0f, 3f, 0f));
		optionsController.musicVolume = Sprite<UISlider>(options, "MusicVolume", new Vector3(0f, 1f, 0f));
		optionsController.eraseDataButton = Button(options, "EraseDataButton", new Vector3(0f, -2f, 0f), "Erase Data");
		optionsController.creditsButton = Button(options, "CreditsButton", new Vector3(0f, -4f, 0f), "Credits");
		optionsController.soundFXTest = Audio(options, "SoundFXTest", "Sounds/SoundFXTest");
		menuController.optionsController = optionsController;
		// Quit to the main menu, on its own object (the confirmation dialog answers every script of the asking object)
		GameObject gameOptions = Child(options, "GameOptions", Vector3.zero);
		GameOptionsMenu gameOptionsMenu = gameOptions.AddComponent<GameOptionsMenu>();
		// GameOptionsMenu takes only its quit button here; no other field of it is set.
		gameOptionsMenu.quitButton = Button(gameOptions, "QuitButton", new Vector3(0f, -6f, 0f), "Quit");

		// Save / quit
		GameObject saveLoad = Child(panels, "SaveLoad", Vector3.zero);
		// Save/load is the fifth panel, index 4.
		menuController.saveLoadPanel = Panel(saveLoad, 4);
		SaveMenu saveMenu = saveLoad.AddComponent<SaveMenu>();
		saveMenu.saveButton = Button(saveLoad, "SaveButton", new Vector3(0f, 2f, 0f), "Save");
		saveMenu.autosaveToggle = Sprite<UIStateToggleBtn>(saveLoad, "AutosaveToggle", new Vector3(0f, 0f, 0f));
		saveMenu.quitButton = Button(saveLoad, "QuitButton", new Vector3(0f, -2f, 0f), "Quit");
		menuController.saveMenuController = saveMenu;

		// The map panel is the first one the panel manager shows.
		panelManager.initialPanel = menuController.mapPanel;

		// Tabs of the menu, one per panel
		GameObject tabs = Child(menu, "Tabs", new Vector3(0f, 9f, 0f));
		// The tabs sit 4 units apart, from x -8 to 8, in the same order as the panel indexes. Each
		// tab's caption is its object name, such as "MapTab".
		menuController.mapPanelTab = Tab(tabs, "MapTab", -8f, panelManager, menuController.mapPanel);
		menuController.missionPanelTab = Tab(tabs, "MissionTab", -4f, panelManager, menuController.missionPanel);
		menuController.upgradePanelTab = Tab(tabs, "UpgradeTab", 0f, panelManager, menuController.upgradePanel);
		menuController.optionsPanelTab = Tab(tabs, "OptionsTab", 4f, panelManager, menuController.optionsPanel);
		menuController.saveLoadPanelTab = Tab(tabs, "SaveLoadTab", 8f, panelManager, menuController.saveLoadPanel);

		return menuController;
	}

	/// <summary>
	/// Builds the character dialog box in the lower part of the screen. Its line text is driven by
	/// a Typewriter instead of a bare label.
	/// </summary>
	static void BuildDialog(GameObject root, GameUI gameUI)
	{
		GameObject dialog = Child(root, "Dialog", Vector3.zero);
		DialogController dialogController = dialog.AddComponent<DialogController>();
		GameObject dialogPanel = Child(dialog, "DialogPanel", new Vector3(0f, -5.3f, 0f));
		dialogController.dialogPanel = dialogPanel.AddComponent<UIPanel>();
		dialogController.dialogTransform = dialogPanel.transform;
		dialogController.characterNameLabel = Label(dialogPanel, "CharacterName", new Vector3(-8f, 1.5f, 0f), "");
		SpriteText line = Label(dialogPanel, "Line", new Vector3(-8f, 0f, 0f), "");
		// lineLabel holds the Typewriter added to the line's label object, not the SpriteText
		// itself.
		dialogController.lineLabel = line.gameObject.AddComponent<Typewriter>();
		// This is a 128 by 128 render texture with a 16-bit depth buffer, made when the prefab is
		// built.
		dialogController.realtimeFaceRenderTexture = new RenderTexture(128, 128, 16);
		gameUI.dialogController = dialogController;
	}

	static void BuildMessageDialog(GameObject root, GameUI gameUI)
	{
		// At z -2 the message dialog is nearer the camera than the fullscreen message, tutorials
		// and game-over screen at z -1.
		GameObject messageDialogObject = Child(root, "MessageDialog", new Vector3(0f, 0f, -2f));
		MessageDialog messageDialog = messageDialogObject.AddComponent<MessageDialog>();
		GameObject dialogPanel = Child(messageDialogObject, "DialogPanel", Vector3.zero);
		messageDialog.dialogPanel = dialogPanel.AddComponent<UIPanel>();
		// The background button sits at z 1, behind the text and the OK and Cancel buttons at z 0,
		// so it only gets touches that miss them. Those touches go to BGButtonPress.
		messageDialog.bgButton = Button(dialogPanel, "Background", new Vector3(0f, 0f, 1f), "");
		messageDialog.bgButton.scriptWithMethodToInvoke = messageDialog;
		messageDialog.bgButton.methodToInvoke = "BGButtonPress";
		messageDialog.messageText = Label(dialogPanel, "MessageText", new Vector3(0f, 2f, 0f), "");
		messageDialog.okButton = Button(dialogPanel, "OkButton", new Vector3(-3f, -3f, 0f), "Ok");
		messageDialog.cancelButton = Button(dialogPanel, "CancelButton", new Vector3(3f, -3f, 0f), "Cancel");
		gameUI.messageDialog = messageDialog;
	}

	static void BuildTutorials(GameObject root, GameUI gameUI)
	{
		GameObject tutorials = Child(root, "Tutorials", new Vector3(0f, 0f, -1f));
		TutorialController tutorialController = tutorials.AddComponent<TutorialController>();
		tutorialController.tapTutorialAudioSource = tutorials.AddComponent<AudioSource>();
		// The tap sound goes on a source on the Tutorials object itself. It is assigned through
		// the clip property after the source is created.
		tutorialController.tapTutorialAudioSource.clip = (AudioClip)Resources.Load("Sounds/TutorialTap", typeof(AudioClip));

		// 6-8: a weapon upgrade can be bought, 9: first money bag, 10: first key, 13: first health pack
		tutorialController.tutorials = new UIPanel[14];
		for (int i = 0; i < tutorialController.tutorials.Length; i++)
		{
			GameObject tutorial = Child(tutorials, "Tutorial" + i, Vector3.zero);
			tutorialController.tutorials[i] = tutorial.AddComponent<UIPanel>();
			switch (i)
			{
				case 0: tutorial.AddComponent<MovementTutorial>(); break;
				case 1: tutorial.AddComponent<FireTutorial>(); break;
				case 2: tutorial.AddComponent<CameraZoomTutorial>(); break;
				case 6:
				case 7:
				case 8:
				case 9: tutorial.AddComponent<MenuTutorial>(); break;
				case 12: tutorial.AddComponent<HealthPackButtonTutorial>(); break;
				case 13: tutorial.AddComponent<HealthPackTutorial>(); break;
				default: tutorial.AddComponent<Tutorial>(); break;
			}
			Label(tutorial, "Text", Vector3.zero, "");
			// Each tutorial's close button sits at z 1, behind its text. Every one of them calls
			// Close on the shared TutorialController, not on its own tutorial.
			UIButton closeButton = Button(tutorial, "CloseButton", new Vector3(0f, 0f, 1f), "");
			closeButton.scriptWithMethodToInvoke = tutorialController;
			closeButton.methodToInvoke = "Close";
		}
		gameUI.tutorialController = tutorialController;
	}

	static void BuildGameOver(GameObject root, GameUI gameUI)
	{
		GameObject gameOver = Child(root, "GameOver", new Vector3(0f, 0f, -1f));
		GameOverMenu gameOverMenu = gameOver.AddComponent<GameOverMenu>();
		GameObject menuPanel = Child(gameOver, "MenuPanel", Vector3.zero);
		gameOverMenu.menuPanel = menuPanel.AddComponent<UIPanel>();
		gameOverMenu.gameOverText = Label(menuPanel, "GameOverText", new Vector3(0f, 2f, 0f), "");
		// The buttons get their own panel beside the text panel, so the game-over code can show
		// the two separately.
		GameObject buttonsPanel = Child(gameOver, "ButtonsPanel", Vector3.zero);
		gameOverMenu.buttonsPanel = buttonsPanel.AddComponent<UIPanel>();
		UIButton retryButton = Button(buttonsPanel, "RetryButton", new Vector3(-3f, -3f, 0f), "Retry");
		retryButton.scriptWithMethodToInvoke = gameOverMenu;
		// Retry and Quit are named by strings on GameOverMenu, so renaming those methods also
		// needs these strings changed.
		retryButton.methodToInvoke = "Retry";
		UIButton quitButton = Button(buttonsPanel, "QuitButton", new Vector3(3f, -3f, 0f), "Quit");
		quitButton.scriptWithMethodToInvoke = gameOverMenu;
		quitButton.methodToInvoke = "Quit";
		gameOverMenu.gameOverAudioSource = Audio(gameOver, "GameOverSound", "Music/GameOver");
		gameUI.gameOverMenu = gameOverMenu;
	}

	// Helpers: a child object, a sprite or control on a new child (with its renderer), a label, buttons, tabs, panels, sounds

	static GameObject Child(GameObject parent, string name, Vector3 localPosition)
	{
		// The name is fixed when the object is created. The layer is copied from the parent, which
		// keeps the whole tree on the root's layer.
		GameObject child = new GameObject(name);
		child.layer = parent.layer;
		child.transform.parent = parent.transform;
		// The parent is set before localPosition, so the position is measured from the parent, not
		// from the world origin.
		child.transform.localPosition = localPosition;
		return child;
	}

	static T Sprite<T>(GameObject parent, string name, Vector3 localPosition) where T : Component
	{
		GameObject sprite = Child(parent, name, localPosition);
		// The MeshRenderer is added before the component, so T already finds a renderer on its
		// object when it is added.
		sprite.AddComponent<MeshRenderer>();
		return sprite.AddComponent<T>();
	}

	static SpriteText Label(GameObject parent, string name, Vector3 localPosition, string text)
	{
		GameObject labelObject = Child(parent, name, localPosition);
		labelObject.AddComponent<MeshRenderer>();
		SpriteText label = labelObject.AddComponent<SpriteText>();
		// The text is set after the SpriteText is added, so an empty string gives a blank label.
		label.Text = text;
		return label;
	}

	static UIButton Button(GameObject parent, string name, Vector3 localPosition, string text)
	{
		UIButton button = Sprite<UIButton>(parent, name, localPosition);
		// At z -0.1 the caption sits just in front of its button, toward the camera.
		button.spriteText = Label(button.gameObject, "Label", new Vector3(0f, 0f, -0.1f), text);
		return button;
	}

	static UIRadioBtn RadioButton(GameObject parent, string name, Vector3 localPosition, string text)
	{
		UIRadioBtn button = Sprite<UIRadioBtn>(parent, name, localPosition);
		button.spriteText = Label(button.gameObject, "Label", new Vector3(0f, 0f, -0.1f), text);
		return button;
	}

	static VirtualJoystick Joystick(GameObject parent, string name, Vector3 localPosition, Rect touchArea)
	{
		// The joystick rides on a PackedSprite's object, and only the VirtualJoystick is returned.
		VirtualJoystick joystick = Sprite<PackedSprite>(parent, name, localPosition).gameObject.AddComponent<VirtualJoystick>();
		joystick.touchArea = touchArea;
		return joystick;
	}

	static UIPanelTab Tab(GameObject parent, string name, float x, UIPanelManager panelManager, UIPanel panel)
	{
		UIPanelTab tab = Sprite<UIPanelTab>(parent, name, new Vector3(x, 0f, 0f));
		tab.panelManager = panelManager;
		tab.panel = panel;
		// The tab's caption is its own object name.
		tab.spriteText = Label(tab.gameObject, "Label", new Vector3(0f, 0f, -0.1f), name);
		SetMenuTabTextColor tabColor = tab.gameObject.AddComponent<SetMenuTabTextColor>();
		// The SetMenuTabTextColor on the same object gets white for the active tab and black for
		// an inactive one.
		tabColor.activeColor = Color.white;
		tabColor.inactiveColor = Color.black;
		return tab;
	}

	static UIPanel Panel(GameObject panelObject, int index)
	{
		UIPanel panel = panelObject.AddComponent<UIPanel>();
		// The index is set here because callers pass 0 to 4 in menu order, and the tabs follow the
		// same order.
		panel.index = index;
		return panel;
	}

	static AudioSource Audio(GameObject parent, string name, string clipPath)
	{
		AudioSource source = Child(parent, name, Vector3.zero).AddComponent<AudioSource>();
		// With playOnAwake off, these sources stay silent until code plays them. A missing clip
		// leaves the source's clip null.
		source.playOnAwake = false;
		source.clip = (AudioClip)Resources.Load(clipPath, typeof(AudioClip));
		return source;
	}
}
