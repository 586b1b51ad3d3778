using UnityEngine;
using Xunit;

// The Kid moves and aims from the two virtual joysticks of the HUD (PlayerController, VirtualJoystick, Angle).
public class PlayerMovementTests : GameTest
{
	// A level with the Kid standing at `start` facing +z, the level's ammunition (a molotov bottle pool unless
	// `ammo` is given) and floor, the HUD shown by the level's start. `setup` sets the Kid's inspector values
	// before his scripts start.
	internal static PlayerPointers Level(Vector3 start, System.Action<PlayerPointers> setup = null, GameObject[] ammo = null)
	{
		Scene.Load("Town_02_Main");
		Scene.Cameras();
		// Each ammo prefab gets its own pool; the default is one molotov bottle pool.
		WeaponTests.AmmoPools(ammo ?? new GameObject[] { WeaponTests.Bottle("MolotovBottle") });
		PlayerPointers player = Scene.Player(start);
		player.playerAudioSource = player.gameObject.AddComponent<AudioSource>();
		HealthUpgradeSettings armor = new HealthUpgradeSettings();
		armor.maxHealth = 100;
		// One armor level of 100 gives the Kid a known maximum health.
		player.characterPointers.healthScript.healthUpgradeSettings = new HealthUpgradeSettings[] { armor };
		// This runs before the level and pointers start, so the Kid's scripts read these values.
		if (setup != null) setup(player);
		Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		Scene.Pointers();
		Run(1f);
		return player;
	}

	static readonly Vector2 moveStick = new Vector2(100, 100);	// bottom left of the 960 x 640 screen
	static readonly Vector2 fireStick = new Vector2(800, 150);	// bottom right

	[Fact]
	public void MoveStickWalksTheKidAndTurnsHimThatWay()
	{
		PlayerPointers player = Level(new Vector3(0, 0.5f, 0));

		// The move stick is pushed 100 px to the right.
		Scene.Stick(moveStick, new Vector2(100, 0));
		Run(1f);

		Vector3 position = player.transform.position;
		// He starts 0.5 above the floor, so y under 0.05 means he came down onto it.
		Assert.True(position.x > 3f && Mathf.Abs(position.z) < 0.1f && position.y < 0.05f, "walked to " + position);
		Assert.True(Vector3.Angle(player.transform.forward, Vector3.right) < 5f, "facing " + player.transform.forward);

		// without speed upgrades, a bullet slows him only for a moment
		float speed = player.playerController.movementSpeed;
		player.playerController.SendMessage("HitWithProjectile", new ProjectileHitInfo());
		Run(1f);
		Assert.Equal(speed, player.playerController.movementSpeed);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void FireStickTwistsTheSpineByTheWeaponOffsetOrTurnsTheKidButNotWhilePaused()
	{
		PlayerPointers player = Level(Vector3.zero);
		Transform spine = player.characterPointers.spineTransform;

		// 30 degrees right of ahead, with the revolver's -20 degrees of aim offset
		Time.timeScale = 0;
		// (50, 50√3) is 60 degrees above the x axis, 30 right of ahead; minus the revolver's 20
		// leaves 10 of spine twist.
		Scene.Stick(fireStick, new Vector2(50, 50 * Mathf.Sqrt(3)));
		Run(0.5f);
		// With time stopped the spine does not turn yet.
		Assert.Equal(0f, Mathf.DeltaAngle(0, spine.localEulerAngles.y), 1);

		Time.timeScale = 1;
		Run(0.5f);
		Assert.Equal(10f, Mathf.DeltaAngle(0, spine.localEulerAngles.y), 1);
		Assert.True(player.playerController.IsStrafeMode);
		Assert.True(Vector3.Angle(player.transform.forward, Vector3.forward) < 1f, "facing " + player.transform.forward);

		// aiming back left turns the whole Kid
		Scene.Stick(fireStick, new Vector2(-100, -100));
		Run(1f);
		Assert.True(Vector3.Angle(player.transform.forward, new Vector3(-1, 0, -1)) < 5f, "facing " + player.transform.forward);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void SpeedComesFromTheSavedUpgradeLevelAndABulletSlowsTheKid()
	{
		// Speed level 1 picks the second setting, 8 units a second, so one second of walking
		// reaches z = 8.
		PlayerPrefs.SetInt("SpeedLevel", 1);
		PlayerPointers player = Level(Vector3.zero, p =>
		{
			p.playerController.speedUpgradeSettings = new PlayerSpeedUpgradeSettings[] { new PlayerSpeedUpgradeSettings(), new PlayerSpeedUpgradeSettings() };
			p.playerController.speedUpgradeSettings[0].speed = 4;
			p.playerController.speedUpgradeSettings[1].speed = 8;
		});

		Scene.Stick(moveStick, new Vector2(0, 100));
		Run(1f);
		// Lifting every touch stops the Kid before his position is checked.
		Input.SetTouches();
		Assert.Equal(8f, player.transform.position.z, 0);

		// a bandit ahead fires once
		Health health = player.characterPointers.healthScript;
		// The bandit stands 16 ahead, turned 180 degrees to face the Kid.
		WeaponManager bandit = WeaponTests.Bandit(new Vector3(0, 0, 16), 180, gun => gun.power = 5).weaponManager;
		Run(0.1f);
		bandit.NPCFireToggle(true);
		// Steps frame by frame, up to 60, until the first hit lands, so he fires only once.
		for (int i = 0; i < 60 && health.health == health.maxHealth; i++) EngineLoop.Step();
		bandit.NPCFireToggle(false);
		// A hit slows him to 65 percent: 8 × 0.65 = 5.2.
		Assert.Equal(8f * 0.65f, player.playerController.movementSpeed, 2);
		Run(1f);
		Assert.Equal(8f, player.playerController.movementSpeed);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
