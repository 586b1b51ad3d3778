/*
 * Tests the gameplay camera rig built by Rig, which other tests reach through its internal access.
 * The rig follows the player. Its CameraAngleManager linecasts toward him and switches between the
 * 45° regular and 80° top references. ZoomCameraControl turns two-finger pinches into changes of
 * the static GameState.currentZoomFactor, which sets the camera's distance. Each test resets that
 * static to 10 at its end so the next starts from the same zoom.
 */
using UnityEngine;
using Xunit;

// The gameplay camera follows the Kid, goes to the top view when a wall hides him, and zooms on a pinch.
public class CameraTests : GameTest
{
	// The level's camera rig: following the player, the regular and top view references, the main camera
	// with its angle, zoom and transition scripts, a skybox that keeps its own rotation.
	internal static Transform Rig(PlayerPointers player)
	{
		GameObject rig = new GameObject("CameraRig");
		// The rig and the main camera are configured inactive, so their scripts wake with every
		// reference set. The rig is activated before the camera.
		rig.SetActive(false);
		FollowTransform follow = rig.AddComponent<FollowTransform>();
		follow.transformFollow = player.transform;
		follow.smoothFollow = true;
		follow.smoothTransitionTime = 0.3f;
		player.cameraTransformFollower = follow;
		Transform regular = Scene.Child(rig, "Regular", Vector3.zero).transform;
		regular.localRotation = Quaternion.Euler(45, 0, 0);
		Transform top = Scene.Child(rig, "Top", Vector3.zero).transform;
		top.localRotation = Quaternion.Euler(80, 0, 0);
		GameObject main = Scene.Child(rig, "Main Camera", Vector3.zero);
		main.SetActive(false);
		main.tag = "MainCamera";
		main.transform.localRotation = regular.localRotation;
		main.AddComponent<Camera>();
		Scene.Child(main, "Effects Camera", Vector3.zero).AddComponent<Camera>().tag = "EffectsCamera";
		CameraAngleManager angles = main.AddComponent<CameraAngleManager>();
		angles.regularCameraReferenceTransform = regular;
		angles.topCameraReferenceTransform = top;
		angles.linecastReferenceTransform = Scene.Child(regular.gameObject, "Linecast", Vector3.zero).transform;
		angles.player = player.transform;
		angles.transitionController = main.AddComponent<CameraTransitionController>();
		// Mask 1 is bit 0, Unity's Default layer only. The test's wall, created on Default, is
		// therefore the kind of object that blocks the linecast.
		angles.layerMask = 1;
		player.cameraAngleManager = angles;
		ZoomCameraControl zoom = main.AddComponent<ZoomCameraControl>();
		zoom.target = player.transform;
		zoom.angleManager = angles;
		Scene.Child(main, "Skybox", Vector3.zero).AddComponent<IgnoreParentRotation>();
		rig.SetActive(true);
		main.SetActive(true);
		Scene.Pointers();
		return main.transform;
	}

	static PlayerPointers Level()
	{
		// The zoom factor is static, so it is set before the level loads to give a known 10-unit
		// distance.
		GameState.currentZoomFactor = 10f;
		Scene.Load("Town_02_Main");
		PlayerPointers player = Scene.Player(Vector3.zero);
		Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		return player;
	}

	// Two fingers in the top of the screen, moving apart (or together) each frame.
	static void Pinch(float step, int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Touch a = new Touch(), b = new Touch();
			a.fingerId = 0; b.fingerId = 1;
			a.phase = b.phase = TouchPhase.Moved;
			// The fingers sit 200 pixels apart. A positive step moves the left one left and the
			// right one right, spreading them; a negative step brings them together.
			a.position = new Vector2(380, 560); b.position = new Vector2(580, 560);
			a.deltaPosition = new Vector2(-step, 0); b.deltaPosition = new Vector2(step, 0);
			Input.SetTouches(a, b);
			EngineLoop.Step();
		}
		// After the pinch, one more step with no touches lets the zoom see the fingers lifted.
		Input.SetTouches();
		EngineLoop.Step();
	}

	[Fact]
	public void WallTurnsToTopViewAndPinchZoomsIn()
	{
		PlayerPointers player = Level();
		Transform camera = Rig(player);
		Transform skybox = camera.Find("Skybox");
		Run(2f);
		Quaternion skyRotation = skybox.rotation;
		Assert.Equal(45f, camera.localEulerAngles.x, 1);
		// At 45° and zoom 10, the camera sits 10 units back along its view, so the local z is −10
		// · cos 45° ≈ −7.07.
		Assert.Equal(-7.07f, camera.localPosition.z, 1);

		GameObject wall = new GameObject("Wall");
		// The wall at z = −3 stands between the player and the camera at z ≈ −7, so the linecast
		// hits it and the view switches to top.
		wall.transform.position = new Vector3(0, 2, -3);
		wall.AddComponent<BoxCollider>().size = new Vector3(10, 4, 1);
		Run(2f);
		Assert.Equal(80f, camera.localEulerAngles.x, 1);
		// The skybox must keep its world rotation through the view change.
		Assert.True(Quaternion.Angle(skyRotation, skybox.rotation) < 0.1f);
		Object.Destroy(wall);
		Run(2f);
		Assert.Equal(45f, camera.localEulerAngles.x, 1);

		player.GetComponent<CharacterController>().Move(new Vector3(5, 0, 0));
		Run(2f);
		Assert.Equal(5f, camera.parent.position.x, 1);

		Pinch(20f, 30);
		Assert.True(GameState.currentZoomFactor < 9f);
		// The zoom factor is the camera's distance along its view, so dividing −z by cos 45°
		// recovers it, e.g. 7.07 / 0.707 = 10.
		Assert.Equal(GameState.currentZoomFactor, -camera.localPosition.z / Mathf.Cos(45 * Mathf.Deg2Rad), 2);
		GameState.currentZoomFactor = 10f;
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The zoom stays within its limits and ignores fingers while the menu is open.
	[Fact]
	public void ZoomIsClampedAndIgnoredInTheMenu()
	{
		PlayerPointers player = Level();
		Rig(player);
		Run(1f);
		Pinch(-60f, 60);
		// Sixty frames of closing fingers push the zoom out to its 15 limit. Then 120 frames of
		// spreading bring it in to the 5 limit.
		Assert.Equal(15f, GameState.currentZoomFactor);
		Pinch(60f, 120);
		Assert.Equal(5f, GameState.currentZoomFactor);
		GlobalPointers.Instance.menuController.ShowMenu();
		Run(0.5f);
		// With the menu open the pinch must leave the factor at 5.
		Pinch(-60f, 30);
		Assert.Equal(5f, GameState.currentZoomFactor);
		GameState.currentZoomFactor = 10f;
		Assert.Empty(EngineLoop.Exceptions);
	}
}
