/*
 * Holds references to the player's components behind a static Instance set on construction and in
 * Awake, and applies character skins. Awake marks each skin unlocked from the save data unless
 * unlockAllSkins is set, and Start then applies the saved skin index. Applying a skin sets the
 * renderer's material and hands the health script its normal and hit materials.
 */
using UnityEngine;

[System.Serializable]
public class PlayerSkin {
	public string skinName;
	public string unlockCondition;
	public Material normalState;
	public Material hitState;
	public bool unlocked = true;
	
	/// <summary>
	/// Order must match the skins array, since SetSkins casts each array index to this enum.
	/// </summary>
	public enum PlayerSkins{
		The_Kid,
		Victory,
		Sheriff,
		Sharp_Dressed_Man,
		General_Hickick,
		Apache
	}
}

public class PlayerPointers : MonoBehaviour {
	private static PlayerPointers instance;
	
	public GameObject playerGameObject;
	public Transform playerTransform;
	
	public PlayerController playerController;
	
	public WeaponManager weaponManager;
	
	public CameraAngleManager cameraAngleManager;
	
	public FollowArrow arrowIndicator;
	
	public AudioSource playerAudioSource;
	public AudioListener playerAudioListener;
	
	public FollowTransform cameraTransformFollower;
	
	public PlayerInventory inventory;
	
	public CharacterPointers characterPointers;
	
	// skins
	public bool unlockAllSkins;
	public PlayerSkin[] skins;
	public CharacterSkin[] unlockedSkins;
	public int currentSkin = 0;
	
	public PlayerPointers() {
		PlayerPointers.instance = this;
	}
	
	void Awake() {
		PlayerPointers.instance = this;
		
		if(!playerAudioListener) {
			playerAudioListener = GetComponent<AudioListener>();
		}
		
		if(!unlockAllSkins) {
			SetSkins();
		}
	}
	
	void Start() {
		SetCurrentSkin(LoadSaveController.Instance.gameData.selectedSkinIndex);
	}
	
	public static PlayerPointers Instance{
		// Returns null until a PlayerPointers component has been constructed; nothing is found or
		// created here.
		get{
			return instance;
		}
	}
	
	public Transform GetTransform() {
		return playerTransform;
	}
	
	[ContextMenu ("SetCrimsonJackalSkin")]
	public void SetCrimsonJackalSkin() {
		CharacterSkin skin = Resources.Load("Skins/Definitions/TheKidEvil", typeof(CharacterSkin)) as CharacterSkin;
		characterPointers.characterRenderer.material = skin.LoadSkinNormal();
		characterPointers.healthScript.normalMaterial = characterPointers.characterRenderer.material;
		characterPointers.healthScript.gotHitMaterial = skin.LoadSkinHit();
	}
	
	public void SetCurrentSkin(int skinIndex) {
		// Also writes the index into the save data; skinIndex must be within the skins array, and
		// its unlocked state is not checked here.
		LoadSaveController.Instance.gameData.selectedSkinIndex = skinIndex;
		currentSkin = skinIndex;
		characterPointers.characterRenderer.material = skins[currentSkin].normalState;
		characterPointers.healthScript.normalMaterial = characterPointers.characterRenderer.material;
		characterPointers.healthScript.gotHitMaterial = skins[currentSkin].hitState;
	}
	
	void SetSkins() {
		for(int i = 0; i < skins.Length; i++) {
			// Any value above zero counts as unlocked.
			skins[i].unlocked = LoadSaveController.Instance.IsSkinUnlocked((PlayerSkin.PlayerSkins)i) > 0 ? true : false;
		}
	}
}
