/*
 * Tests HUD behaviour on a JERICO level built by Scene.LevelWithPlayer. Level passes an optional
 * callback that adds components to the level's normal state, then runs two seconds of frames.
 * Tests drive the HUD by moving the player, tapping buttons, loading a level and changing the
 * screen resolution, then check texts, renderer visibility and positions. The layout test builds
 * its own objects without a level and steps single frames; each other test ends by asserting no
 * engine-loop exceptions.
 */
using UnityEngine;
using Xunit;

// The HUD's messages, objective arrow, radar markers, dialogs and per-device layout.
public class HUDTests : GameTest
{
	static PlayerPointers Level(System.Action<GameObject> state)
	{
		// A null callback is allowed; the lambda then leaves the normal state as LevelWithPlayer
		// built it.
		PlayerPointers player = Scene.LevelWithPlayer(LevelState.LEVEL.JERICO, l => { if (state != null) state(l.normalState); });
		Run(2f);
		return player;
	}

	// The scene's UI input goes through the GameUI camera, the state points the arrow, a sign shows its message a while.
	[Fact]
	public void StateSetsTheArrowAndASignShowsItsTimedMessage()
	{
		PlayerPointers player = Level(state =>
		{
			state.AddComponent<SetUIManager>();
			// Seen from the origin, a target at (10, 0, 10) lies 45 degrees from +z toward +x. The
			// test checks that yaw on the arrow to one decimal place.
			state.AddComponent<SetArrowTargetOnLevelStateSetup>().target = Scene.Child(state, "Sheriff", new Vector3(10, 0, 10)).transform;
			GameObject sign = Scene.Child(state, "Sign", new Vector3(3, 1, 0));
			// The sign's trigger box sits 3 along x. Moving the player's CharacterController 3
			// along x puts him inside it.
			sign.AddComponent<BoxCollider>().isTrigger = true;
			ShowHUDMessageOnTrigger message = sign.AddComponent<ShowHUDMessageOnTrigger>();
			message.message = "Find the sheriff";
			message.time = 2f;
		});
		// SetUIManager is expected to put the GameUI camera first and the main camera second in
		// the UIManager's camera list.
		Assert.Same(GlobalPointers.Instance.gameUI.UICamera, UIManager.instance.uiCameras[0].camera);
		Assert.Same(Camera.main, UIManager.instance.uiCameras[1].camera);
		Assert.True(player.arrowIndicator.gameObject.activeSelf);
		Assert.Equal(45f, player.arrowIndicator.transform.eulerAngles.y, 1);

		HUDMessage hud = GlobalPointers.Instance.gameUI.hudMessage;
		player.GetComponent<CharacterController>().Move(new Vector3(3, 0, 0));
		Run(0.5f);
		Assert.Equal("Find the sheriff", hud.messageText.Text);
		Assert.True(hud.messageText.renderer.enabled);
		// Half a second plus two more seconds passes the sign's 2 s message time, so the message
		// renderer must be off by then.
		Run(2f);
		Assert.False(hud.messageText.renderer.enabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	/// <summary>
	/// The dialog answers through these private methods, which nothing in this file calls, so it
	/// must reach them by name, as Unity messages do.
	/// </summary>
	class Listener : MonoBehaviour
	{
		public string heard;
		void DialogOkButtonPress() { heard = "ok"; }
		void CancelButtonPress() { heard = "cancel"; }
	}

	// The OK/Cancel dialog tells its caller, ignores a hidden button and copes with no caller.
	[Fact]
	public void DialogAnswersItsCaller()
	{
		Level(null);
		MessageDialog dialog = GlobalPointers.Instance.gameUI.messageDialog;
		Listener listener = new GameObject("Caller").AddComponent<Listener>();
		dialog.ShowMessageDialog("Sure?", listener.gameObject);
		Assert.Equal("Sure?", dialog.messageText.Text);
		Assert.True(dialog.messageText.renderer.enabled);
		Scene.Tap(dialog.cancelButton);
		Assert.Equal("cancel", listener.heard);
		// The tap answers the caller at once; the dialog text is only hidden after half a second
		// of frames.
		Run(0.5f);
		Assert.False(dialog.messageText.renderer.enabled);

		dialog.ShowMessageDialog("Sure?", listener.gameObject);
		// With the cancel button hidden, a tap on it must not change the answer. The OK tap that
		// follows must still reach the caller.
		dialog.HideCancelButton();
		Scene.Tap(dialog.cancelButton);
		Assert.Equal("cancel", listener.heard);
		Scene.Tap(dialog.okButton);
		Assert.Equal("ok", listener.heard);

		// With a null caller, pressing OK must still close the dialog without raising an
		// exception.
		dialog.ShowMessageDialog("Saved", null);
		Scene.Tap(dialog.okButton);
		Run(0.5f);
		Assert.False(dialog.messageText.renderer.enabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Markers show for targets off camera only, never for a disabled target.
	[Fact]
	public void RadarMarksOffScreenTargets()
	{
		Level(null);
		GameObject bandit = new GameObject("Bandit");
		bandit.SetActive(false);
		// At x = 60 the bandit starts off camera, so its radar marker should show.
		bandit.transform.position = new Vector3(60, 0, 0);
		bandit.AddComponent<MeshRenderer>();
		RadarTargetController radar = bandit.AddComponent<RadarTargetController>();
		radar.radarTarget = Scene.Child(bandit, "Marker", Vector3.zero);
		radar.radarTarget.AddComponent<MeshRenderer>();
		radar.radarTarget.AddComponent<RadarTarget>();
		bandit.SetActive(true);
		Renderer marker = radar.radarTarget.renderer;
		Run(0.5f);
		Assert.True(marker.enabled && radar.radarTarget.activeInHierarchy);
		// The marker is expected to sit more than 10 along +x, on the side where the bandit is.
		Assert.True(marker.transform.position.x > 10f);
		// At (0, 0, 2) the bandit is in view, so its marker must be hidden or inactive.
		bandit.transform.position = new Vector3(0, 0, 2);
		Run(0.5f);
		Assert.False(marker.enabled && radar.radarTarget.activeInHierarchy);
		// After DissableTarget, the bandit gets no marker even when it is off screen again.
		radar.DissableTarget();
		bandit.transform.position = new Vector3(60, 0, 0);
		Run(0.5f);
		Assert.False(marker.enabled && radar.radarTarget.activeInHierarchy);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A new level hides the last level's message, objective counter and boss bars, and shows a queued notification.
	[Fact]
	public void LevelLoadClearsTheHUD()
	{
		Level(null);
		PlayerHUDManager hud = GlobalPointers.Instance.playerHUD;
		// The message, the objective counter and the first extra lifebar are all shown before the
		// new level loads, so the load has something to clear.
		GlobalPointers.Instance.gameUI.hudMessage.ShowHUDMessage();
		hud.hudCounter.ShowHUDCounter(1);
		hud.ShowLifebar(0);
		Run(0.5f);
		Assert.True(hud.extraLifebarsControllers[0].gameObject.activeSelf);
		Application.LoadLevel("Town_03");
		Run(0.5f);
		Assert.False(GlobalPointers.Instance.gameUI.hudMessage.messageText.renderer.enabled);
		Assert.True(hud.hudCounter.counterText.IsHidden());
		Assert.False(hud.extraLifebarsControllers[0].gameObject.activeSelf);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// iPhone screens (aspect 1.5) get the iPhone layout, others the iPad one; screen snapping, texture detail.
	[Fact]
	public void LayoutFollowsTheScreenAspect()
	{
		Transform[] placed = new Transform[2];
		try
		{
			// Pass 0 uses 960 × 640 (aspect 1.5, the iPhone layout) and pass 1 uses 1024 × 640
			// (aspect 1.6, the iPad layout). Each pass builds a fresh button and steps one frame.
			for (int i = 0; i < 2; i++)
			{
				Screen.SetResolution(i == 0 ? 960 : 1024, 640, true);
				GameObject button = new GameObject("Button");
				button.SetActive(false);
				button.AddComponent<MeshRenderer>();
				button.AddComponent<UIButton>();
				SetUIPositionByPlatform layout = button.AddComponent<SetUIPositionByPlatform>();
				layout.iPhonePosition = new Vector3(1, 0, 0);
				layout.iPadPosition = new Vector3(2, 0, 0);
				button.SetActive(true);
				EngineLoop.Step();
				placed[i] = button.transform;
			}
		}
		finally { Screen.SetResolution(960, 640, true); }
		Assert.Equal(1f, placed[0].localPosition.x);
		Assert.Equal(2f, placed[1].localPosition.x);

		// a control snapped to the centre of its camera's screen, a material given the texture of its detail level
		GameObject corner = new GameObject("Corner");
		corner.SetActive(false);
		EZScreenPlacement placement = corner.AddComponent<EZScreenPlacement>();
		// An orthographic camera at z = −10 looking down +z, the camera the placement measures its
		// screen position against.
		placement.renderCamera = new GameObject("UICamera").AddComponent<Camera>();
		placement.renderCamera.orthographic = true;
		placement.renderCamera.transform.position = new Vector3(0, 0, -10);
		placement.screenPos = new Vector3(40, 40, 10);
		corner.AddComponent<SnapToScreenPlacement>();
		GameObject rock = new GameObject("Rock");
		rock.SetActive(false);
		SetMaterialsByPlatform materials = rock.AddComponent<SetMaterialsByPlatform>();
		materials.materialLOD = new MaterialLOD[] { new MaterialLOD() };
		materials.materialLOD[0].material = new Material(Shader.Find("Diffuse"));
		materials.materialLOD[0].textures = new Texture2D[] { new Texture2D(512, 512), new Texture2D(256, 256) };
		// Level 1 selects textures[1], the 256 × 256 one, which must end up as the material's main
		// texture.
		materials.level = 1;
		corner.SetActive(true);
		rock.SetActive(true);
		EngineLoop.Step();
		Assert.True(corner.transform.position.magnitude < 0.001f);
		Assert.Same(materials.materialLOD[0].textures[1], materials.materialLOD[0].material.mainTexture);
	}
}
