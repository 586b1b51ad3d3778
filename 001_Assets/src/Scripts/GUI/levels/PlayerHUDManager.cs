/*
 * Runs the in-game player HUD: it brings its panels in and out, sends weapon-slot and health-pack
 * button presses to the player systems, and drives the extra lifebars. Only one of three explosive
 * buttons is active at a time; SetCurrentExplosiveWeapon points the shared current button, cursor,
 * renderer and ammo-label fields at it and binds MolotovPressAdvanced as its input handler.
 * Dragging that button past a pixel threshold aims a throw with a ray from the main camera, and
 * letting go fires it and restores the hidden UI on timed Invoke calls. Health for the health pack
 * builds up to the player's maxHealth and is written to save data on every refresh.
 */
using UnityEngine;

public class PlayerHUDManager : MonoBehaviour {

	public UIPanel hudPanel;
	public UIPanel playerHealthPanel;
	public UIPanel menuTogglePanel;
	public UIPanel moveJoystickPanel;
	public UIPanel fireJoystickPanel;
	public UIPanel weaponButtonsPanel;	
	public UIPanel extraLifebarsPanel;
	
	public VirtualJoystick moveJoystick;
	public VirtualJoystick fireJoystick;
	public DirectionCircle aimControl;

	public UIRadioBtn weaponButon1;
	public UIRadioBtn weaponButon2;
	public UIRadioBtn weaponButon3;
	
	public UIButton molotovButon;
	public UIButton bombButton;
	public UIButton dinamiteButton;
	/// <summary>
	/// Read-only access to whichever explosive button SetCurrentExplosiveWeapon last selected;
	/// Awake sets it to the molotov button.
	/// </summary>
	public UIButton CurrentExplosiveButton
	{
		get
		{
			return currentExplosiveButton;
		}
		
	}
	
	
	public UIButton healthPackButton;
	public bool healthPackUnlocked;
	public UIProgressBar healthPackProgress;
	public UIButton healthPackProgressBtn; //invisible with same position and size as the healthPackProgress
	public GameObject healthPackProgressRoot;
	public AudioClip HealthPackUseSoundFX;
	/// <summary>
	/// Health held in the pack. UpdateHealthPack caps it at the player's maxHealth, and
	/// UseHealthPack sets it back to zero.
	/// </summary>
	private float storedHealth;
	
	public MeshRenderer molotovButtonRenderer;
	public PackedSprite molotovCursor;
	
	public MeshRenderer bombButtonRenderer;
	public PackedSprite bombCursor;
	
	public MeshRenderer dinamiteBombRenderer;
	public PackedSprite dinamiteBombCursor;
	
	private Transform molotovCursorTransform;
	private Transform bombCursorTransform;
	private Transform dinamiteBombCursorTransform;
	/// <summary>
	/// The z depth of the molotov cursor is used for all three cursors while dragging. Start reads
	/// it again after the scene has set up.
	/// </summary>
	private float molotovCursorDepth;
	
	private UIButton currentExplosiveButton;
	public ShakeDevicePanel shakeDevicePanel;
	
	/// <summary>
	/// These three fields and currentExplosiveButton always move together in
	/// SetCurrentExplosiveWeapon; the drag code uses only them.
	/// </summary>
	private Transform currentCursorTransform;
	private MeshRenderer currentExplosiveButtonRenderer;
	private PackedSprite currentCursor;
	
	
	public SpriteText weapon2AmmoLabel;
	public SpriteText weapon3AmmoLabel;
	/// <summary>
	/// SetCurrentExplosiveWeapon replaces this with the selected button's spriteText, so any value
	/// assigned in the inspector is overwritten.
	/// </summary>
	public SpriteText weapon4AmmoLabel;
	
	
	public HUDBullets hudBullets;
	public GameObject lifebarRoot;
	public UIProgressBar healthProgressBar;
	private GameObject playerLifebarObject;
	private Transform playerLifebarTransform;
	public SetUIPositionByPlatform healthBarPositioner;
	
	public HUDCounter hudCounter;
	public HUDTimer hudTimer;
	
	public UIProgressBar[] extraLifeBars;
	public SurvivalUI survivalUI;
	public PackedSprite keySprite;
	private FadeSprite keyFlashAnim;
	
	public DamageTextController damageText;
	
	private GameObject[] lifebarObjects;
	private Transform[] lifebarTransforms;
	
	public Lifebar[] extraLifebarsControllers;
	/// <summary>
	/// Start positions saved in Awake. ShakeLifebar restores them before each shake so that
	/// repeated shakes do not build up an offset.
	/// </summary>
	private Vector3[] extraLifebarsInitPosition;
	
	public Vector3 lifebarShakeMagnitude;
	private Vector3 lifebarHidePosition;
	
	public SpriteText moveJoystickDebug;
	public SpriteText fireJoystickDebug;
	
	private Ray molotovReleaseRay;
	/// <summary>
	/// Becomes true once a drag passes the threshold and stays true until ResetMolotovSpecial runs,
	/// which is a rate-of-fire delay after release. While it is true, a tap ends the drag instead
	/// of throwing at once.
	/// </summary>
	private bool dragingMolotov = false;
	/// <summary>
	/// Minimum screen-space distance, in pixels, between where the press started and where the
	/// pointer is now.
	/// </summary>
	private float molotovDragTreshhold = 25f;
	
	void Awake()
	{
		// When the HUD panel transition completes, TransitionComplete resets both joysticks.
		hudPanel.AddTempTransitionDelegate(TransitionComplete);
		
		hudBullets.transform.position = new Vector3(-4.974502f, -3.426807f, 0.0004587173f); //set nice position in editor
		
		// The shake and the position reset act on the bar's parent, not on the progress bar
		// itself.
		playerLifebarTransform = healthProgressBar.transform.parent;
		playerLifebarObject = playerLifebarTransform.gameObject;
		
		lifebarHidePosition = new Vector3(-10000f,0f,0f);
		
		lifebarObjects = new GameObject[extraLifeBars.Length];
		lifebarTransforms = new Transform[extraLifeBars.Length];
		extraLifebarsInitPosition = new Vector3[extraLifeBars.Length];
		
		weaponButon1.SetValueChangedDelegate(SelectWeapon1);
		weaponButon2.SetValueChangedDelegate(SelectWeapon2);
		weaponButon3.SetValueChangedDelegate(SelectWeapon3);
		healthPackButton.SetValueChangedDelegate(UseHealthPack);
		// Tapping the visible button or the invisible one over the progress bar both go to
		// UseHealthPack, which does nothing while the pack is empty.
		healthPackProgressBtn.SetValueChangedDelegate(UseHealthPack);
		
		// For each extra bar, cache its parent transform, object and start position, then hide it.
		// extraLifebarsControllers is indexed the same way, so it must be at least as long as
		// extraLifeBars.
		for(int i = 0; i < extraLifeBars.Length; i++)
		{
			lifebarTransforms[i] = extraLifeBars[i].transform.parent;
			lifebarObjects[i] = lifebarTransforms[i].gameObject;
			extraLifebarsInitPosition[i] = lifebarTransforms[i].localPosition;
			HideLifebar(i);
		}
		
		currentExplosiveButton = molotovButon;
		molotovButtonRenderer = molotovButon.GetComponent<MeshRenderer>();
		
		bombButtonRenderer = bombButton.GetComponent<MeshRenderer>();
		
		dinamiteBombRenderer = dinamiteButton.GetComponent<MeshRenderer>();
		
		molotovCursorTransform = molotovCursor.transform;
		molotovCursorDepth = molotovCursorTransform.position.z;
		// The cursors start fully transparent; EnterDragMolotovState makes the active one opaque.
		molotovCursor.SetColor(new Color(1f,1f,1f,0f));
		
		bombCursorTransform = bombCursor.transform;
		bombCursor.SetColor(new Color(1f,1f,1f,0f));
		
		
		dinamiteBombCursorTransform = dinamiteBombCursor.transform;
		dinamiteBombCursor.SetColor(new Color(1f,1f,1f,0f));
		
		// The HUD starts dismissed until ShowHUD is called.
		HideHUD();
	}
	
	void Start()
	{
		// This runs after Awake has cached the renderers and cursor transforms it needs. The
		// molotov button is then locked until EnableCurrentExplosiveWeaponButton or
		// ToggleMolotovButton turns it on.
		SetCurrentExplosiveWeapon(0);
		
		molotovButon.controlIsEnabled = false;
		
		molotovCursorDepth = molotovCursorTransform.position.z;
	}

	/// <summary>
	/// The id picks the button: 0 is molotov, 1 is bomb, 2 is dynamite. All three are hidden and
	/// disabled first, then only the chosen one is re-enabled. For any other id all three stay
	/// hidden, and the current fields keep their earlier values.
	/// </summary>
	public void SetCurrentExplosiveWeapon(int id)
	{
		
		molotovButon.controlIsEnabled = false;		
		bombButton.controlIsEnabled = false;
		dinamiteButton.controlIsEnabled = false;
		
		if(molotovButon == null || dinamiteButton == null || bombButton == null) return;
		
		molotovButon.Hide(true);
		dinamiteButton.Hide(true);
		bombButton.Hide(true);
		
		switch(id)
		{
			case 0:
			molotovButon.controlIsEnabled = true;
			molotovButon.Hide(false);
			
			currentExplosiveButton = molotovButon;
			currentCursor = molotovCursor;
			currentCursorTransform = molotovCursorTransform;
			currentExplosiveButtonRenderer = molotovButtonRenderer;
			break;
			case 1:
			bombButton.controlIsEnabled = true;
			bombButton.Hide(false);
			
			
			currentExplosiveButton = bombButton;
			currentCursor = bombCursor;
			currentCursorTransform = bombCursorTransform;
			currentExplosiveButtonRenderer = bombButtonRenderer;
			break;
			case 2:
			dinamiteButton.controlIsEnabled = true;
			dinamiteButton.Hide(false);
			
			currentExplosiveButton = dinamiteButton;
			currentCursor = dinamiteBombCursor;
			currentCursorTransform = dinamiteBombCursorTransform;
			currentExplosiveButtonRenderer = dinamiteBombRenderer;
			break;			
		}
		
		// The ammo label and the input handler follow the newly selected button.
		weapon4AmmoLabel = currentExplosiveButton.spriteText;
		currentExplosiveButton.SetInputDelegate(MolotovPressAdvanced);
		
	}
	
	public void DissableCurrentExplosiveWeaponButton()
	{
		currentExplosiveButton.controlIsEnabled = false;
	}
	
	public void EnableCurrentExplosiveWeaponButton()
	{
		currentExplosiveButton.controlIsEnabled = true;
	}
	
	
	/// <summary>
	/// Brings in every HUD panel and turns player control on. The health pack is refreshed only if
	/// it is unlocked; otherwise it is hidden and disabled. ResetHUD at the end shows any buttons a
	/// drag left hidden.
	/// </summary>
	public void ShowHUD()
	{
		Debug.Log("Show HUD");
		
		hudPanel.BringIn();
		playerHealthPanel.BringIn();
		menuTogglePanel.BringIn();
		GlobalPointers.Instance.menuController.ShowMenuToggle();
		moveJoystickPanel.BringIn();
		fireJoystickPanel.BringIn();
		weaponButtonsPanel.BringIn();
		extraLifebarsPanel.BringIn();
		
		
		if(healthPackUnlocked)
		{
			RefreshHealthPack();
		}else{
			healthPackProgressRoot.SetActiveRecursively(false);
			healthPackButton.controlIsEnabled = false;
			healthPackButton.Hide(true);
		}
		
		if(currentCursor) currentCursor.Hide(true);
		
		if(PlayerPointers.Instance.playerController)
		{
			PlayerPointers.Instance.playerController.enabled = true;
		}
		
		
		if(GameState.Instance.gameMode == GameState.GAME_MODE.SURVIVAL_QUICKPLAY)
		{
			hudTimer.StopTimer();
		}
		
		ResetHUD();
	}
	
	/// <summary>
	/// Unlike ShowHUD, this checks PlayerPointers.Instance for null, because Awake also calls it.
	/// The menu toggle panel is not dismissed here.
	/// </summary>
	public void HideHUD()
	{
		hudPanel.Dismiss();
		playerHealthPanel.Dismiss();
		
		moveJoystickPanel.Dismiss();
		fireJoystickPanel.Dismiss();
		weaponButtonsPanel.Dismiss();
		extraLifebarsPanel.Dismiss();
		
		if(currentCursor) currentCursor.Hide(true);
		
		if(PlayerPointers.Instance != null && PlayerPointers.Instance.playerController)
		{
			PlayerPointers.Instance.playerController.enabled = false;
		}
		
		moveJoystick.ResetJoystick();
		fireJoystick.ResetJoystick();
	}
	
	
	 
	/// <summary>
	/// Shows the joysticks, the weapon-slot buttons, the current explosive button and the lifebar
	/// root again.
	/// </summary>
	private void ResetHUD()
	{
		moveJoystick.Show();
		fireJoystick.Show();
		weaponButon1.Hide(false);
		weaponButon2.Hide(false);
		weaponButon3.Hide(false);
		
		if(currentExplosiveButton) currentExplosiveButton.Hide(false);
		
		
		lifebarRoot.SetActiveRecursively(true);
	}
	
	void TransitionComplete(UIPanelBase panel, EZTransition transition)
	{
		moveJoystick.ResetJoystick();
		fireJoystick.ResetJoystick();
	}
	
	
	
	//Lifebars stuff:
	
	public void ShowLifebar(int index)
	{
		extraLifebarsControllers[index].Show();
	}
	
	public void HideLifebar(int index)
	{
		extraLifebarsControllers[index].Hide();
	}
	
	public void UpdateLifebar(int index, float lifebarValue)
	{
		extraLifeBars[index].Value = lifebarValue;
	}
	
	/// <summary>
	/// Snaps the bar back to its start position before shaking it, so the shake starts from rest.
	/// </summary>
	public void ShakeLifebar(int index)
	{
		lifebarTransforms[index].localPosition = extraLifebarsInitPosition[index];
		Shake.Do(lifebarObjects[index], lifebarShakeMagnitude, 3f, 0.2f, 0f, null, null);
	}
	
	public void ShakePlayerLifebar()
	{
		// Before the shake, the player bar goes back to the position healthBarPositioner gives.
		playerLifebarTransform.localPosition= healthBarPositioner.GetControlPosition();
		Shake.Do(playerLifebarObject, lifebarShakeMagnitude, 3f, 0.2f, 0f, null, null);
	}
	
	
	public void ShowHudKey()
	{
		keySprite.Hide(false);
		
		keyFlashAnim = new FadeSprite();
		// Fades the key alpha from opaque to transparent, and pingPong makes it flash back and
		// forth.
		keyFlashAnim.Start(keySprite, EZAnimation.ANIM_MODE.FromTo, new Color(keySprite.color.r,keySprite.color.g, keySprite.color.b, 1f), new Color(keySprite.color.r,keySprite.color.g, keySprite.color.b, 0f), EZAnimation.linear, -0.2f, 0f, null, null);
		keyFlashAnim.pingPong = true;
	}
	
	public void HideHudKey()
	{
		// The animation exists only if ShowHudKey has run.
		if(keyFlashAnim != null) keyFlashAnim.Stop();
		keySprite.Hide(true);
	}
	
	/// <summary>
	/// A value-changed event can also come from a button being deselected, so the weapon switch
	/// happens only when this button is now selected.
	/// </summary>
	public void SelectWeapon1(IUIObject control)
	{
		if(weaponButon1.Value)
		{
			PlayerPointers.Instance.weaponManager.SelectWeaponInSlot1();
		}
	}
	
	public void SelectWeapon2(IUIObject control)
	{
		if(weaponButon2.Value)
		{
			PlayerPointers.Instance.weaponManager.SelectWeaponInSlot2();
		}
	}
	
	public void SelectWeapon3(IUIObject control)
	{
		if(weaponButon3.Value)
		{
			PlayerPointers.Instance.weaponManager.SelectWeaponInSlot3();
		}
	}
	
	public void MolotovPress(IUIObject control)
	{
	}
	
	/// <summary>
	/// Returns if the pack is empty. At full health it shows "MAX" and keeps the pack. Otherwise it
	/// heals by the whole stored amount and shows it cut to an int (37.8 shows "37"). It then
	/// empties the pack, and the refresh saves 0 and swaps back to the progress bar.
	/// </summary>
	public void UseHealthPack(IUIObject control)
	{
		if(storedHealth <= 0) return;
		
		
		if(PlayerPointers.Instance.characterPointers.healthScript.health == PlayerPointers.Instance.characterPointers.healthScript.maxHealth)
		{
			GlobalPointers.Instance.playerHUD.damageText.ShowTextInfo("MAX", PlayerPointers.Instance.characterPointers.characterTransform.position, Color.green, false, 1.5f);
			return;
		}
		
		PlayerPointers.Instance.playerAudioSource.PlayOneShot(HealthPackUseSoundFX);
		PlayerPointers.Instance.characterPointers.healthScript.RecoverHealth(storedHealth);
		
		GlobalPointers.Instance.playerHUD.damageText.ShowTextInfo(((int)storedHealth).ToString(), PlayerPointers.Instance.characterPointers.characterTransform.position, Color.green, true, 1.5f);
		storedHealth = 0;
		
		RefreshHealthPack();
	}
	
	/// <summary>
	/// The total is capped at maxHealth: with a max of 100, 90 plus 25 gives 115, which becomes
	/// 100.
	/// </summary>
	public void UpdateHealthPack(float amount)
	{
		storedHealth+=amount;
		if(storedHealth > PlayerPointers.Instance.characterPointers.healthScript.maxHealth)
		{
			storedHealth = PlayerPointers.Instance.characterPointers.healthScript.maxHealth;
		}
		RefreshHealthPack();
	}
	
	/// <summary>
	/// Saves the stored amount to game data, cut to an int, then shows it as a fraction of
	/// maxHealth. At 50 of 100 the bar reads 0.5 and stays shown. At 100 of 100 it reads 1, the bar
	/// is hidden and the use button appears.
	/// </summary>
	public void RefreshHealthPack()
	{
		LoadSaveController.Instance.gameData.storedHealth = (int)storedHealth;
		float newValue = storedHealth / PlayerPointers.Instance.characterPointers.healthScript.maxHealth;
		
		healthPackProgress.Value = (float) newValue;
		
		if(healthPackProgress.Value >= 1)
		{
			healthPackProgressRoot.SetActiveRecursively(false);
			healthPackButton.Hide(false);
		}else{
			healthPackProgressRoot.SetActiveRecursively(true);
			healthPackButton.Hide(true);
		}
		
	}
	
	
	
	
	/// <summary>
	/// Sets the stored amount directly, with no cap, then refreshes.
	/// </summary>
	public void InitHealthPack(float storedHealthAmount)
	{
		storedHealth = storedHealthAmount;
		
		RefreshHealthPack();
	}
	
	public void ShowHealthPack()
	{
		RefreshHealthPack();
	}
	
	public void HideHealthPack()
	{
		healthPackProgressRoot.SetActiveRecursively(false);
		healthPackButton.Hide(true);
	}
	
	
	/// <summary>
	/// Ignored while the fire joystick is held. A tap, or any event while the player is stunned,
	/// ends an active drag or else throws at once. A drag takes effect only when the weapon manager
	/// reports the molotov ready. A release or move-off ends the drag; ExitDragMolotovState itself
	/// does nothing unless a drag is active.
	/// </summary>
	public void MolotovPressAdvanced(ref POINTER_INFO ptr)
	{
		if(fireJoystick.JoystickPressed) return;
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || PlayerPointers.Instance.characterPointers.healthScript.IsStunned())
		{
			if(dragingMolotov)
			{
				ExitDragMolotovState();
			}else{
				PlayerPointers.Instance.weaponManager.FireMolotov();
			}
		}else if(ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
		{
			if(PlayerPointers.Instance.weaponManager.MolotovReady())
			{
				EnterDragMolotovState(ref ptr);
			}
		}else if(ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF || ptr.evt == POINTER_INFO.INPUT_EVENT.MOVE_OFF)
		{
			if(dragingMolotov || PlayerPointers.Instance.characterPointers.healthScript.IsStunned())
			{
				ExitDragMolotovState();
			}
		}
	}
	
	/// <summary>
	/// Runs on every drag event. From a press at (100,100) to a pointer at (115,120) the distance
	/// is 25, so dragging starts and stays on. The finger's point on the UI camera's viewport
	/// becomes a ray from the main camera for aiming. The cursor follows the finger at the stored
	/// depth, and the weapon buttons, bullet displays, explosive button and ammo label are hidden.
	/// </summary>
	void EnterDragMolotovState(ref POINTER_INFO ptr)
	{
		Vector3 pos = ptr.origPos - ptr.devicePos;
		
		if(pos.magnitude >= molotovDragTreshhold)
		{
			dragingMolotov = true;
		}
		
		if(dragingMolotov)
		{
			Vector3 viewPort = GlobalPointers.Instance.UICameraCamera.ScreenToViewportPoint(ptr.devicePos);
			Vector3 pointWorldPos = GlobalPointers.Instance.UICameraCamera.ScreenToWorldPoint(ptr.devicePos);
			molotovReleaseRay = GlobalPointers.Instance.mainCameraCamera.ViewportPointToRay(viewPort);
			
			PlayerPointers.Instance.weaponManager.SetAdvancedMolotovPosition(molotovReleaseRay);
			
			currentCursorTransform.position = new Vector3(pointWorldPos.x, pointWorldPos.y, molotovCursorDepth);
			
			weaponButon1.Hide(true);
			weaponButon2.Hide(true);
			weaponButon3.Hide(true);
			
			
			GlobalPointers.Instance.playerHUD.hudBullets.HideBulletsUI();
			GlobalPointers.Instance.playerHUD.hudBullets.HideShotgunUI();
			GlobalPointers.Instance.playerHUD.hudBullets.HideGattlingUI();
			
			currentExplosiveButtonRenderer.enabled = false;
			
			weapon4AmmoLabel.Hide(true);
			currentCursor.Hide(false);
			currentCursor.SetColor(new Color(1,1,1,1));
		}
	}
	
	/// <summary>
	/// Throws, then shows the ammo display that matches currentWeapon (0, 1 or 2; other values show
	/// none). It fades the cursor over 0.5 s and hides it when the fade ends. The drag state and
	/// button visuals come back after weapons[3].rateOfFire seconds.
	/// </summary>
	public void ExitDragMolotovState()
	{
		if(!dragingMolotov) return;
		
		PlayerPointers.Instance.weaponManager.FireMolotov();
		PlayerPointers.Instance.playerController.EnableFireJoystick();
		weaponButon1.Hide(false);
		weaponButon2.Hide(false);
		weaponButon3.Hide(false);
		
		switch(PlayerPointers.Instance.weaponManager.currentWeapon)
		{
			case 0:
			GlobalPointers.Instance.playerHUD.hudBullets.ShowBulletsUI(PlayerPointers.Instance.weaponManager.weapons[0].readyBulletCount, PlayerPointers.Instance.weaponManager.weapons[0].cartridgeSize);
			break;
			
			case 1:
			GlobalPointers.Instance.playerHUD.hudBullets.ShowShotgunUI(PlayerPointers.Instance.weaponManager.weapons[1].readyBulletCount, PlayerPointers.Instance.weaponManager.weapons[1].cartridgeSize);
			break;
			
			case 2:
			GlobalPointers.Instance.playerHUD.hudBullets.ShowGattlingUI();
			break;
		}
		
		FadeSprite.Do(currentCursor, EZAnimation.ANIM_MODE.FromTo, new Color(1,1,1,1), new Color(1,1,1,0), EZAnimation.linear, 0.5f, 0f, null, null);
		// Invoke finds these methods by their names as strings, so renaming HideCursor or
		// ResetMolotovSpecial breaks it without an error.
		Invoke("HideCursor", 0.5f);
		
		Invoke("ResetMolotovSpecial", PlayerPointers.Instance.weaponManager.weapons[3].rateOfFire);
	}
	
	public void ResetMolotovSpecial()
	{
		dragingMolotov = false;
		currentExplosiveButtonRenderer.enabled = true;
		weapon4AmmoLabel.Hide(false);
	}
	
	void HideCursor()
	{
		currentCursor.Hide(true);
	}
	
	
	
	/// <summary>
	/// Acts on whichever explosive button is current, not only the molotov button.
	/// </summary>
	public void ToggleMolotovButton(bool state)
	{
		currentExplosiveButton.controlIsEnabled = state;
	}
	/// <summary>
	/// Unity calls this after a scene loads; it hides the counter and every extra lifebar.
	/// </summary>
	void OnLevelWasLoaded(int levelId) {
		
		hudCounter.HideHUDCounter();
		HideExtraLifebars();
		
	}
	
	public void HideExtraLifebars()
	{ 
		for(int i = 0; i < extraLifeBars.Length; i++)
		{
			HideLifebar(i);
		}
	}
	
}
