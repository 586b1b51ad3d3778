/*
 * Holds scene-wide references to cameras, UI controllers and level managers behind a static
 * Instance. The instance is set from the constructor and Awake, or on first access by finding an
 * object named GlobalPointers or creating one. UpdatePointers, run on Awake, on each level load
 * and on lazy creation, re-reads the tagged cameras every time but fills each other reference only
 * while it is empty, by type or tag. The GameUI comes from GameState, the scene, or by
 * instantiating the GameUI resource, in that order.
 */
using UnityEngine;

public class GlobalPointers : MonoBehaviour {
	private static GlobalPointers instance;
	
	public GameObject mainCamera;
	public Camera mainCameraCamera;
	public Transform mainCameraTransform;
	
	public GameObject UICamera;
	public Camera UICameraCamera;
	public Transform UICameraTransform;
	
	public GameObject effectsCamera;
	
	public DeathEffect deathEffect;
	public CameraAngleManager cameraAngleManager;
	public ZoomCameraControl zoomCameraControl;
	public CameraTransitionController cameraTransitionController;
	public PlayerHUDManager playerHUD;
	public MapController mapController;
	public MenuController menuController;
	public DialogController dialogController;
	public FxManager fxManager;
	public SkyboxController skyBox;
	public GameUI gameUI;
	
	public AudioSource levelMusicAudioSource;
	
	public PreAllocatedObjectManager lootPool;
	public string pickupPoolTag = "EnemyLootPool";
	
	public AttackTarget attackTargetController;
	
	public GlobalAmmunitionManager ammoManager;
	
	public LevelStateController levelStateController;
	
	// Containers
	public Transform weaponFXContainer;
	
	public string weaponFXContainerTag = "WeaponFXContainer";
	
	public GlobalPointers() {
		GlobalPointers.instance = this;
	}
	
	public static GlobalPointers Instance{
		get{
			if(instance == null) {
				
				GameObject o = GameObject.Find("GlobalPointers");
				
				if(o != null) {
					instance = o.GetComponent<GlobalPointers>();
				}
				
				if(instance == null) {
					Debug.Log("no GlobalPointers object found, creating one");
					instance = new GameObject("GlobalPointers").AddComponent<GlobalPointers>();
				}
				// Runs for both found and newly created instances, so references are filled before
				// the first caller uses them.
				instance.UpdatePointers();
			}
			
			return instance;
		}
	}
	
	void Awake() {
		GlobalPointers.instance = this;
		UpdatePointers();
	}
	
	public void OnApplicationQuit() {
		
		if(gameObject) {
			Destroy(gameObject);
		}
		
		if(gameUI) {
			Destroy(gameUI);
		}
		
		Destroy(instance);
	}
	
	/// <summary>
	/// Refreshes after each level load; references still pointing to live objects are kept, only
	/// destroyed or empty ones are looked up again.
	/// </summary>
	void OnLevelWasLoaded(int level) {
		UpdatePointers();
	}
	
	public void UpdatePointers() {
		SetCameraPointers();
		
		// GameState's shared GameUI is checked first so one UI is reused; a newly found or created
		// one is stored back there.
		if(!gameUI) {
			if(GameState.Instance.gameUI) {
				gameUI = GameState.Instance.gameUI;
			}
			else {
				gameUI = FindObjectOfType(typeof(GameUI)) as GameUI;
				GameState.Instance.gameUI = gameUI;
				
				// if it still doesnt exist, create it
				if(!gameUI) {
					GameObject gameUIObject = (GameObject)GameObject.Instantiate(Resources.Load("GameUI", typeof(GameObject)));
					gameUI = gameUIObject.GetComponent<GameUI>();
					GameState.Instance.gameUI = gameUI;
				}
			}
		}
		
		if(!playerHUD) {
			// These four are read from the GameUI resolved above, so they depend on that step
			// running first.
			playerHUD = gameUI.playerHUD;
		}
		
		if(!mapController) {
			mapController = gameUI.mapController;
		}
		
		if(!menuController) {
			menuController = gameUI.menuController;
		}
		
		if(!dialogController) {
			dialogController = gameUI.dialogController;
		}
	
		if(!fxManager) {
			fxManager = FindObjectOfType(typeof(FxManager)) as FxManager;
		}
		
		if(!skyBox) {
			skyBox = FindObjectOfType(typeof(SkyboxController)) as SkyboxController;
		}
		
		if(!levelMusicAudioSource) {
			// A missing tagged object leaves the music source or loot pool unset rather than
			// failing.
			GameObject musicObj = GameObject.FindGameObjectWithTag("Music");
			
			if(musicObj)
				levelMusicAudioSource = musicObj.GetComponent<AudioSource>();
		}
		
		if(!lootPool) {
			GameObject poolObj;
			poolObj = GameObject.FindGameObjectWithTag(pickupPoolTag);
			if(poolObj)
				lootPool = poolObj.GetComponent<PreAllocatedObjectManager>();
		}
		
		if(!attackTargetController) {
			attackTargetController = FindObjectOfType(typeof(AttackTarget)) as AttackTarget;
		}
		
		if(!ammoManager) {
			ammoManager = FindObjectOfType(typeof(GlobalAmmunitionManager)) as GlobalAmmunitionManager;
		}
		
		if(!levelStateController) {
			levelStateController = FindObjectOfType(typeof(LevelStateController)) as LevelStateController;
		}
		
		if(!weaponFXContainer) {
			GameObject weaponContainer = GameObject.FindGameObjectWithTag(weaponFXContainerTag);
			
			// Unlike the other lookups, the weapon effects container is created when no tagged
			// object exists, so it is set after this call.
			if(!weaponContainer) {
				weaponContainer = new GameObject("WeaponFXContainer");
				weaponContainer.tag = weaponFXContainerTag;
			}
			
			weaponFXContainer = weaponContainer.GetComponent<Transform>();
		}
		
		if(!effectsCamera) {
			effectsCamera = GameObject.FindGameObjectWithTag("EffectsCamera");
		}
	}
	
	public GameObject GetMainCamera() {
		return mainCamera;
	}
	
	public GameObject GetUICamera() {
		return UICamera;
	}
	
	public CameraAngleManager GetCameraAngleManager() {
		return cameraAngleManager;
	}
	
	public ZoomCameraControl GetZoomCameraControl() {
		return zoomCameraControl;
	}
	
	public CameraTransitionController GetCameraTransitionController() {
		return cameraTransitionController;
	}
	
	public PlayerHUDManager GetPlayerHUD() {
		// Falls back to a type search when the HUD was not taken from the GameUI.
		if(!playerHUD) {
			playerHUD = FindObjectOfType(typeof(PlayerHUDManager)) as PlayerHUDManager;
		}
		return playerHUD;
	}
	
	void SetCameraPointers() {
		// Re-read on every call, unlike the fields in UpdatePointers; a missing camera leaves its
		// component fields holding their previous values.
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		UICamera = GameObject.FindGameObjectWithTag("HUDCamera");
		
		if(UICamera) {
			UICameraCamera = UICamera.GetComponent<Camera>();
			UICameraTransform = UICamera.GetComponent<Transform>();
		}
		
		if(mainCamera) {
			mainCameraCamera = mainCamera.GetComponent<Camera>();
			mainCameraTransform = mainCamera.GetComponent<Transform>();
			cameraAngleManager = mainCamera.GetComponent<CameraAngleManager>();
			zoomCameraControl = mainCamera.GetComponent<ZoomCameraControl>();
			cameraTransitionController = mainCamera.GetComponent<CameraTransitionController>();
			deathEffect = mainCamera.GetComponent<DeathEffect>();
		}
	}
}
