/*
 * Runs a character-held gun or melee weapon in Unity: it attaches to a bone, fires rays or physics
 * projectiles, tracks ammo, reloading and heat, and drives the HUD, sound and flash effects. A
 * shot flows Fire → FireBullets → (after fireDelay) FireProcedure, which either damages everything
 * in a point-blank sphere or starts FireProcedureAfterAlign. That coroutine aims the weapon,
 * spawns each pellet of the burst and then calls WeaponFireEffects, which spends ammo and
 * schedules a repeating Reload. Awake must run SetPointers before anything that uses myTransform
 * or weaponManager. The weaponManager's isNpc flag picks between HUD updates for the player and
 * difficulty-scaled power for NPCs.
 */
using UnityEngine;
using System.Collections;

public class Weapon : MonoBehaviour
{
	public enum WEAPON_TYPE
	{
		REVOLVER,
		SHOTGUN,
		GATTLING_GUN,
		MOLOTOV,
		DUAL_REVOLVER,
		SHURIKEN_DISCHARGER
	}

	public WEAPON_TYPE weaponTYPE;
	public int uniqueID;
	public string weaponName;
	public int bulletID; // Only use if not rayMode
	bool isCurrentWeapon;
	/// <summary>
	/// When true each pellet is an instant raycast of rayLength; when false a Projectile is fetched
	/// from the ammo manager by bulletID and pushed with physics.
	/// </summary>
	public bool rayMode;
	public float rayLength = 10.0f;
	public bool forceStraightShots = true;
	protected bool readyToFire = true;          // To know if the weapon is ready to continuous fire.
	public float rateOfFire;          // How often the weapon is capable of fire.
	public int bulletBurstCount;      // How many projectiles launch per shot.
	public float power;               // Power of a projectile in damage points.
	/// <summary>
	/// Power as set in the inspector, captured in Awake before any difficulty scaling so that Start
	/// and ResetNPCWeapon always rescale from the same base.
	/// </summary>
	float startingPower;
	public float critChance;          // Percentage chance of a critical hit.
	public float critMultiplier = 3.0f;  // Random.range(0,100) <= critChance
	public bool hitsWithMelee;
	public int stunPower = 1;
	public float meleeHitPower;
	public float meleeHitForce;
	bool meleeHit;					  // For melee weapons that want to hit the enemies directly.
	public bool onlyFireOnTarget;
	bool targetIsOnSight;
	float meleeHitOffset = 1.0f;      // To align the melee space call with the blade of the sword... when used by Weapon_Blade scripts... 
	public float characterSpeedModifier;  // To apply na speed penalty when using this weapon.
	public bool pointBlankShot = true;    // To determine if an enemy near the weapon should get hit with the projectiles
	public float pointBlankRadius = 0.1f; // The radius to search enemies on.

	public Transform aim;             // Where the gun is pointing.
	public Vector2 spreadBegin;       // How far from the gun direction projectile spawn.
	public Vector2 spreadEnd;		  // How different could be the projectile direction from the gun direction.
	public bool pointBlankDebug;
	public bool infiniteAmmo;
	/// <summary>
	/// Total ammo left; it is not reduced when infiniteAmmo is set, and at zero the weapon manager
	/// is told the weapon is out of ammo.
	/// </summary>
	public int bulletCount;
	public int maxAmmo;
	/// <summary>
	/// Rounds per cartridge; 0 means the weapon never reloads and is never blocked by
	/// readyBulletCount.
	/// </summary>
	public int cartridgeSize;
	/// <summary>
	/// Rounds loaded in the current cartridge, set to cartridgeSize in Start, lowered per shot and
	/// raised one at a time by Reload.
	/// </summary>
	public int readyBulletCount;
	/// <summary>
	/// Set when readyBulletCount reaches 0 and cleared only when Reload fills the cartridge again
	/// or InactiveWeaponUpdate runs; while set, only the gatling gun can still fire.
	/// </summary>
	bool outOfBullets;
	bool shooting;

	public Renderer weaponRenderer;
	public Transform cannonStart;
	public Transform cannonEnd;
	Vector3 bulletFireForce;
	/// <summary>
	/// While true the next projectile gets a velocity computed from the distance to
	/// weaponTargetPosition instead of bulletDirection * bulletFireSpeed.
	/// </summary>
	bool specialForce;
	public float bulletFireSpeed = 10.0f;
	/// <summary>
	/// Scales the character's velocity that is given to each new projectile, so shots carry the
	/// shooter's movement.
	/// </summary>
	public float parentSpeedMultiplier = 1.0f;
	public bool addTorque = true;     // Use torque force for projectiles in space. 
	float baseBulletFireSpeed;
	/// <summary>
	/// Passed with the WeaponFired message and to PlayWeaponFired so listeners can tell which shot
	/// or animation to use.
	/// </summary>
	public int weaponFireMessageParam;

	public AudioClip fireSoundFX;
	public float fireVolume = 1.0f;
	public AudioSource meleeHitSoundFX;
	public AudioClip reloadSoundFX;
	public float fireDelay = 0.01f;
	public float reloadDelay;
	public float reloadVolume = 1.0f;
	public float reloadSpeed = 1.0f;

	public bool heatsUp;					// This type of weapons overheats.
	float currentTemp;
	bool overheat;							// Overheating flag.
	float tempUpSpeed = 1.5f;				// How fast this weapon heats up.
	float tempDownSpeed = 1.0f;				// How fast this weapon cools down. 
	float maxTemp = 10.0f;					// The temp number at which this weapon overheats.
	float audio3DInfluence = 0.4f;
	float heatPercent;
	/// <summary>
	/// 0 cool, 1 warm, 2 hot, 3 overheated; compared against prevHeatState to detect the first
	/// frame after a state change.
	/// </summary>
	int heatState;
	int prevHeatState;

	public int parentBoneIndex;
	public Transform parentBone;				// Bone on the character to attach the weapon.
	Transform startingParent;
	public Vector3 positionOffset;				// Local positioning to align the weapon on its parent so it looks neat and real.
	public Vector3 rotationOffset;

	// WEAPON PROP
	public GameObject prop;
	/// <summary>
	/// Index into characterPointers.attachmentPoints used by ResetWeaponOrientation to place the
	/// prop.
	/// </summary>
	public int propParentBoneIndex;
	public Vector3 propPositionOffset;			// Local positioning to align the prop on its parent so it looks neat and real.
	public Vector3 propRotationOffset;
	protected Transform propTransform;

	public CharacterController characterController;
	public bool fireEffect;
	public GameObject fireEffectPrefab;
	WeaponFireEffect fireEffectController;
	public Light fireLight;
	public Projector groundLight;
	public PackedSprite groundLightSprite;
	public SpriteEffectController spriteEffect;
	public int spriteEffectAnimationIndex;
	public float spriteEffectResetTimeout = 0.1f;
	public bool bulletTrailEffect;
	public int effectIndex;
	public Transform trailOrigin;

	/// <summary>
	/// Set on each FireProcedure and cleared 1.2 s later by the CanAimAssist invoke, which also
	/// snaps the weapon back to its bone.
	/// </summary>
	bool canAimAssist;
	public bool aimAssist = true;
	public float hitSphereRadius;
	RaycastHit hitSphere;
	/// <summary>
	/// Layers used by the aim-assist sphere cast and by the point-blank sphere check.
	/// </summary>
	public LayerMask layerMaskSphere;
	Vector3 weaponUp;
	Vector3 targetPoint;
	Vector3 weaponTargetPosition;				// Used by special weapons like the molotov launcher...
	/// <summary>
	/// Time of the last FireProcedure; Fire compares it with rateOfFire, so the cooldown counts
	/// from when the shot resolved, not from when Fire was called.
	/// </summary>
	protected float lastFireTime;

	// Pointers
	protected GlobalAmmunitionManager ammoManager;
	protected WeaponManager weaponManager;
	WeaponEffect weaponEffect;
	AudioSource audioSource;
	protected Transform myTransform;
	GameObject myGameObject;
	Vector3 bulletDirection;
	RaycastHit rayHit;
	/// <summary>
	/// Layers that raycast shots can hit; it is also copied onto every physics projectile.
	/// </summary>
	public LayerMask damageMask;

	public bool startHidden;
	/// <summary>
	/// Weapon whose meleeHit flag gates firing and effects; it defaults to this weapon in Awake, so
	/// several weapons can share one flag by pointing at the same listener.
	/// </summary>
	public Weapon messageListener;

	// Weapon preview in upgrade menu.
	public Transform weaponImage;
	GameObject weaponImageObject;
	public Vector3 weaponImagePositionOffset;		// Local positioning to align the weapon preview on its parent so it looks neat and real.
	public Vector3 weaponImageRotationOffset;
	public Vector3 weaponImageScaleOffset = Vector3.one;

	public bool dummyWeapon;
	public Transform weaponUpgradeImage;			// Levelup weapon preview
	GameObject weaponUpgradeImageObject;
	public Vector3 weaponUpgradeImagePositionOffset;
	public Vector3 weaponUpgradeImageRotationOffset;
	public Vector3 weaponUpgradeImageScaleOffset = Vector3.one;

	public int weaponLevel;
	public int maxLevel = 10;
	public bool showLevelInUpgradeSceen;
	/// <summary>
	/// Per-level stats indexed by weaponLevel in SetCurrentLevelParams, so weaponLevel must stay in
	/// 0..Length-1.
	/// </summary>
	public WeaponUpgradeSettings[] weaponLevelSettings;

	bool isVisible;
	/// <summary>
	/// Up vector for LookAt calls; it is captured from the weapon's own up when it is attached to
	/// its bone, and aim assist replaces it with world up for every type except the gatling gun.
	/// </summary>
	Vector3 vectorUp;
	string myLayer;
	public bool debug;
	public CharacterPointers characterPointers;

	public bool IsCurrentWeapon
	{
		get { return isCurrentWeapon; }
		set { isCurrentWeapon = value; }
	}

	public bool IsOverHeated
	{
		get { return overheat; }
	}

	/// <summary>
	/// True from the shot that empties the cartridge until Reload fills it again.
	/// </summary>
	public bool Reloading
	{
		get { return outOfBullets; }
	}

	public bool IsReadyToFire
	{
		get { return readyToFire; }
	}

	public bool IsShooting()
	{
		return shooting;
	}

	// Return 0 to 1
	public float GetHeatPercent()
	{
		return heatPercent;
	}

	public void SetCharacterPointers(CharacterPointers charPointers)
	{
		characterPointers = charPointers;

		SetPointers();
	}   

	[ContextMenu("SetCharacterPointers")]
	void GetCharacterPointers()
	{
		characterPointers = GetComponent<CharacterPointers>();
	}

	void Reset()
	{
		damageMask = LayerMask.NameToLayer("Everything");
	}

	[ContextMenu("SetPointers")]
	public virtual void SetPointers()
	{
		if (!myTransform)
		{
			myTransform = GetComponent<Transform>();
		}

        if (!audioSource)
		{
			audioSource = GetComponent(typeof(AudioSource)) as AudioSource;
		}
		
		if (!weaponEffect)
		{
			weaponEffect = GetComponent<WeaponEffect>();
			
			if (weaponEffect)
			{
				weaponEffect.myTransform = myTransform;
			}
		}

		if (!myGameObject)
		{
			myGameObject = gameObject;
		}

		if (!characterPointers)
		{
			GetCharacterPointers();
		}

		if (!startingParent)
		{
			// Only the first call records the parent, so a later re-parenting to a bone does not
			// overwrite it.
			startingParent = myTransform.parent;
		}

		if (!propTransform && prop)
		{
			propTransform = prop.GetComponent<Transform>();
		}

		if (characterPointers)
		{
			weaponManager = characterPointers.weaponManager;
		}
		else if (myTransform.parent)
		{
			weaponManager = myTransform.parent.GetComponent<WeaponManager>();
		}

		// Layer name of this object; it is stamped on hit info and sent to projectiles as their
		// LayerSource.
		myLayer = LayerMask.LayerToName(myGameObject.layer);
	}

	public void SetWeaponManager(WeaponManager weaponMgr)
	{
		weaponManager = weaponMgr;
	}

	public void SetWeaponLevelPointers()
	{
		// Every upgrade weapon gets this weapon's character pointers and rebuilds its own cached
		// references, so previews act as if held by the same character.
		for (int i = 0; i < weaponLevelSettings.Length; i++)
		{
			if (weaponLevelSettings[i].upgradeWeapon)
			{
				weaponLevelSettings[i].upgradeWeapon.characterPointers = characterPointers;
				weaponLevelSettings[i].upgradeWeapon.SetPointers();
			}
		}
	}

	void Awake()
	{
		// Must come first so startingPower holds the unscaled inspector value before Start or
		// ResetNPCWeapon change power.
		startingPower = power;

		SetPointers();

		ammoManager = GlobalPointers.Instance.ammoManager;

		if (!messageListener)
		{
			messageListener = this;
		}

		if (fireLight)
		{
			fireLight.enabled = false;
		}

		if (groundLight)
		{
			groundLight.enabled = false;
		}

		if (groundLightSprite)
		{
			groundLightSprite.Hide(true);
		}
		
		// Needs myTransform from SetPointers; it returns early when no parentBone is set.
		AttachWeaponToBone();

		if (cannonEnd && cannonStart)
		{
			bulletDirection = cannonEnd.position - cannonStart.position;
			bulletDirection.Normalize();
		}

		// One hit-info object is created here and filled in again for every hit this weapon
		// reports.
		hitInfo = new ProjectileHitInfo();
		baseBulletFireSpeed = bulletFireSpeed;

		if (fireEffectPrefab && cannonEnd)
		{
			// The fire effect is spawned at the muzzle and parented to cannonEnd so it follows the
			// barrel.
			GameObject fireEffectObj = (GameObject)Instantiate(fireEffectPrefab, cannonEnd.position, Quaternion.identity);
			fireEffectController = fireEffectObj.GetComponent<WeaponFireEffect>();
			fireEffectController.SetPosition(cannonEnd);
			fireEffectObj.transform.parent = cannonEnd;
		}

		if (weaponImage)
		{
			weaponImageObject = weaponImage.gameObject;
		}

		if (weaponUpgradeImage)
		{
			weaponUpgradeImageObject = weaponUpgradeImage.gameObject;
		}
	}

	void Start()
	{
		if (audioSource)
		{
			audioSource.volume = LoadSaveController.Instance.gameData.soundFXVolume;
			audioSource.panLevel = audio3DInfluence;
		}
	
		if (startHidden)
		{
			HideWeapon();
		}

		// NPC power first takes the level's difficulty factor, then GetWeaponPower applies the
		// adventure-mode multiplier on top. Example: startingPower 10, levelDifficultyHard 1.2 on
		// HARD adventure gives 12, then 12 * 1.5 = 18; on EASY the level factor is skipped and 10
		// becomes 5.
		if (weaponManager && GlobalPointers.Instance.levelStateController && weaponManager.isNpc)
		{
			power = startingPower;

			if (GameState.Instance.difficulty == GameState.DIFFICULY.NORMAL || GameState.Instance.gameMode == GameState.GAME_MODE.SURVIVAL_QUICKPLAY)
			{
				power = startingPower * GlobalPointers.Instance.levelStateController.levelDifficuly;
			}
			else if (GameState.Instance.difficulty == GameState.DIFFICULY.HARD)
			{
				power = startingPower * GlobalPointers.Instance.levelStateController.levelDifficultyHard;
			}

			power = GetWeaponPower();
		}

		// Every weapon starts with a full cartridge.
		readyBulletCount = cartridgeSize;

		InitWeapon();
	}

	/// <summary>
	/// Same NPC power scaling as in Start, for reusing an NPC weapon without recreating it; it does
	/// nothing unless a level state controller exists.
	/// </summary>
	public void ResetNPCWeapon()
	{
		if (weaponManager && weaponManager.isNpc)
		{
			if (GlobalPointers.Instance.levelStateController)
			{
				power = startingPower;

				if (GameState.Instance.difficulty == GameState.DIFFICULY.NORMAL || GameState.Instance.gameMode == GameState.GAME_MODE.SURVIVAL_QUICKPLAY)
				{
					power = startingPower * GlobalPointers.Instance.levelStateController.levelDifficuly;
				}
				else if (GameState.Instance.difficulty == GameState.DIFFICULY.HARD)
				{
					power = startingPower * GlobalPointers.Instance.levelStateController.levelDifficultyHard;
				}

				power = GetWeaponPower();
			}
		}
	}

	void Update()
	{
		// Heat up the weapon.
		if (heatsUp && weaponManager)
		{
			if (shooting && !overheat)
			{
				currentTemp += tempUpSpeed * Time.deltaTime;

				if (currentTemp >= maxTemp)
				{
					// Overheated!!! Cool down.
					currentTemp = maxTemp;
					overheat = true;

					if (!weaponManager.isNpc)
					{
						GlobalPointers.Instance.playerHUD.hudBullets.SetHeatIndicatorColor(new Color(0.05f, 0.4f, 1.0f));
					}
				}
				else 
				{
					if (!weaponManager.isNpc)
					{
						GlobalPointers.Instance.playerHUD.hudBullets.SetHeatIndicatorColor(Color.white);
					}
				}
			}

			heatPercent = currentTemp / maxTemp;

			if (!weaponManager.isNpc)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.UpdateHeatIndicator(heatPercent);

				// Below 20 % heat the label is made transparent, above 70 % it reads OVERHEAT, and
				// in between WARM. On the first frame in a new state the flash is stopped; on
				// later frames in the same state StartFlashHeatLabel is called again each frame.
				if (!overheat)
				{
					if (heatPercent < 0.2f)
					{
						heatState = 0;

						GlobalPointers.Instance.playerHUD.hudBullets.StopFlashHeatLabel();
						GlobalPointers.Instance.playerHUD.hudBullets.heatLabel.SetColor(new Color(1.0f, 1.0f, 1.0f, 0.0f));
					}
					else if (heatPercent > 0.7f)
					{
						heatState = 2;

						if (prevHeatState != heatState)
						{
							GlobalPointers.Instance.playerHUD.hudBullets.StopFlashHeatLabel();
						}
						else
						{
							GlobalPointers.Instance.playerHUD.hudBullets.StartFlashHeatLabel(new Color(1.0f, 0.0f, 0.0f, 1.0f), 0.2f);
						}

						GlobalPointers.Instance.playerHUD.hudBullets.heatLabel.Text = "OVERHEAT";
					}
					else
					{
						heatState = 1;

						if (prevHeatState != heatState)
						{
							GlobalPointers.Instance.playerHUD.hudBullets.StopFlashHeatLabel();
						}
						else
						{
							GlobalPointers.Instance.playerHUD.hudBullets.StartFlashHeatLabel(new Color(1.0f, 0.5f, 0.0f, 1.0f), 0.5f);
						}

						GlobalPointers.Instance.playerHUD.hudBullets.heatLabel.Text = "WARM";
					}
				}
				else
				{
					heatState = 3;

					if (prevHeatState != heatState)
					{
						GlobalPointers.Instance.playerHUD.hudBullets.StopFlashHeatLabel();
					}
					else
					{
						GlobalPointers.Instance.playerHUD.hudBullets.StartFlashHeatLabel(new Color(0.6f, 1.0f, 1.0f, 1.0f), 0.5f);
					}

					GlobalPointers.Instance.playerHUD.hudBullets.heatLabel.Text = "COOLING DOWN";
				}

				prevHeatState = heatState;
			}
		}

		// A zero local scale is put back to one each frame.
		if (myTransform && myTransform.localScale == Vector3.zero)
		{
			myTransform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// Meant for a weapon that is not being fired this frame: it clears the shooting and
	/// out-of-bullets flags, hides the player's reload label and cools the weapon. Overheat is
	/// cleared only once the temperature reaches zero, which at tempDownSpeed 1 takes 10 s from
	/// maxTemp 10.
	/// </summary>
	public virtual void InactiveWeaponUpdate()
	{
		shooting = false;
		outOfBullets = false;

		if (weaponManager && !weaponManager.isNpc)
		{
			if (weaponTYPE == WEAPON_TYPE.REVOLVER || weaponTYPE == WEAPON_TYPE.DUAL_REVOLVER)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.reloadBulletsLabel.Hide(true);
			}
			else if (weaponTYPE == WEAPON_TYPE.SHOTGUN)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.reloadShellsLabel.Hide(true);
			}
		}

		if (heatsUp)
		{
			currentTemp -= tempDownSpeed * Time.deltaTime;

			if (currentTemp <= 0.0f)
			{
				currentTemp = 0.0f;
				overheat = false;
			}
		}
	}

	/// <summary>
	/// Hook that subclasses override; Start calls it last, after the cartridge is filled.
	/// </summary>
	protected virtual void InitWeapon()
	{
	}

	void OnDisable()
	{
		StopAllCoroutines();
	}

	void ResetObject()
	{
		if (startHidden)
		{
			HideWeapon();
		}
	}

	public void ResetBulletFireSpeed()
	{
		bulletFireSpeed = baseBulletFireSpeed;
	}

	/// <summary>
	/// With a prop, only the prop is moved, and only when character attachment points exist;
	/// without a prop the weapon itself is re-parented to parentBone with its offsets.
	/// </summary>
	public void ResetWeaponOrientation()
	{
		if (prop) // This weapon has a prop
		{
			if (characterPointers) // The character has bone points generated, use those to locate the prop
			{
				AttachPropToBone(characterPointers.attachmentPoints[propParentBoneIndex]);
			}
		}
		else
		{
			myTransform.parent = parentBone;
			myTransform.localPosition = positionOffset;
			myTransform.localEulerAngles = rotationOffset;
		}
	}

	public void AttachWeaponToBone()
	{
		if (!parentBone || !myTransform)
		{
			return;
		}

		ResetWeaponOrientation();

		// Records the weapon's up after it is placed, for later LookAt calls.
		vectorUp = myTransform.up;
	}

	/// <summary>
	/// Unlike the parameterless version, this stores the given bone as the new parentBone before
	/// attaching, and a null bone clears parentBone.
	/// </summary>
	public virtual void AttachWeaponToBone(Transform bone)
	{
		parentBone = bone;
		
		if (!parentBone || !myTransform)
		{
			return;
		}

		myTransform.parent = parentBone;
		myTransform.localPosition = positionOffset;
		myTransform.localEulerAngles = rotationOffset;
	}

	public virtual void AttachPropToBone(Transform bone)
	{
		if (bone && prop)
		{
			// propTransform is cached in SetPointers, so it must have run before this is called.
			propTransform.parent = bone;
			propTransform.localPosition = propPositionOffset;
			propTransform.localEulerAngles = propRotationOffset;
		}
	}

	public void DestroyWeapon()
	{
		if (prop)
		{
			Destroy(prop);
		}

		if (weaponImage)
		{
			Destroy(weaponImage.gameObject);
		}

		if (weaponUpgradeImage)
		{
			Destroy(weaponUpgradeImage.gameObject);
		}

		Destroy(myGameObject);
	}

	public bool TargetOnSight(out RaycastHit hitSphere)
	{
		// Casts a sphere of hitSphereRadius from the character's position up to 14 units along its
		// flattened forward (the spine direction when a spine exists), so aim assist ignores
		// height. The out parameter hides the field of the same name; FireProcedureAfterAlign
		// passes the field itself.
		Vector3 forwardDir = characterPointers.characterTransform.forward;
		if (characterPointers.spineTransform)
		{
			forwardDir = characterPointers.SpineDiretion;
		}

		forwardDir.y = 0.0f;

		bool foundSphere = Physics.SphereCast(characterPointers.characterTransform.position, hitSphereRadius, forwardDir, out hitSphere, 14.0f, layerMaskSphere);

		// Found an enemy hitbox in front of this character.
		if (foundSphere)
		{
			return true;
		}

		return false;
	}

	public virtual void Fire()
	{
		if (!isCurrentWeapon)
		{
			return;
		}

		// Fire only schedules the shot; lastFireTime is updated later in FireProcedure.
		if (Time.time >= lastFireTime + rateOfFire)
		{
			// This weapon uses the projectile system.
			FireBullets();
		}
	}

	protected void SetWeaponReadyState()
	{
		readyToFire = true;
	}

	/// <summary>
	/// Waits one frame, then points the weapon at the transform that the last sphere cast hit.
	/// </summary>
	IEnumerator LookAtCor()
	{
		yield return null;

		myTransform.LookAt(hitSphere.transform, vectorUp);
	}

	/// <summary>
	/// Called repeatedly by InvokeRepeating, adding one round per call. Example: cartridgeSize 6,
	/// empty, reloadDelay 0, reloadSpeed 0.5: rounds arrive at 0.5 s … 3.0 s, and the call at 3.5 s
	/// sees a full cartridge, clears outOfBullets, hides the label and cancels itself.
	/// </summary>
	void Reload()
	{
		if (readyBulletCount >= cartridgeSize)
		{
			outOfBullets = false;
			readyBulletCount = cartridgeSize;

			if (weaponTYPE == WEAPON_TYPE.REVOLVER || weaponTYPE == WEAPON_TYPE.DUAL_REVOLVER)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.reloadBulletsLabel.Hide(true);
			}
			else if (weaponTYPE == WEAPON_TYPE.SHOTGUN)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.reloadShellsLabel.Hide(true);
			}

			CancelInvoke("Reload");
			return;
		}

		readyBulletCount++;

		if (weaponManager && !weaponManager.isNpc && isCurrentWeapon)
		{
			if (weaponTYPE == WEAPON_TYPE.REVOLVER || weaponTYPE == WEAPON_TYPE.DUAL_REVOLVER)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.ReloadBullet();
			}
			else if (weaponTYPE == WEAPON_TYPE.SHOTGUN)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.ReloadShotgunShell();
			}

			PlayReloadSoundFX();
		}
	}

	public virtual void FireSpecial(CharacterAnimation charAnim)
	{
	}

	/// <summary>
	/// Shows the prop and replaces any pending FireProcedure; a weapon aimed at a target fires at
	/// once, any other after fireDelay.
	/// </summary>
	protected void StartFireProcedure()
	{
		ShowProp();

		CancelInvoke("FireProcedure");

		if (specialForce)
		{
			FireProcedure();
		}
		else
		{
			Invoke("FireProcedure", fireDelay);
		}
	}

	protected virtual void FireBullets()
	{
		FireBulletCoroutine();
	}

	ProjectileHitInfo hitInfo;
	/// <summary>
	/// Scheduling is skipped while the listener's meleeHit flag is set, so a melee strike blocks
	/// new shots for its 0.8 s window.
	/// </summary>
	protected void FireBulletCoroutine()
	{
		if (!messageListener.meleeHit)
		{
			Invoke("FireProcedure", fireDelay);
		}
	}

	/// <summary>
	/// Same as FireBulletCoroutine, but checks the melee flag one frame later.
	/// </summary>
	IEnumerator FireBulletCoroutineDelayed()
	{
		yield return null;

		if (!messageListener.meleeHit)
		{
			Invoke("FireProcedure", fireDelay);
		}
	}

	void ResetHitWithMelee()
	{
		messageListener.meleeHit = false;
	}

	protected void FireProcedure()
	{
		// Hidden when the shot resolves; StartFireProcedure shows it again before the next shot.
		HideProp();

		// Init pointblank shot params
		hitInfo.crit = false;
		// The point-blank probe sits meleeHitOffset ahead of the spine when the character has one,
		// otherwise at the muzzle.
		Vector3 testDir = cannonEnd.position;
		
		if (characterPointers && characterPointers.spineTransform)
		{
			testDir = characterPointers.spineTransform.position + characterPointers.spineTransform.forward * meleeHitOffset;
		}

		bool findEnemyOnSight = Physics.CheckSphere(testDir, pointBlankRadius, layerMaskSphere);

		// PointBlank shot
		if (pointBlankShot && findEnemyOnSight)
		{
			Collider[] collidedColliders = Physics.OverlapSphere(testDir, pointBlankRadius, layerMaskSphere);
	
			float weaponPowerMultiplier = 1.0f;
			// Only the player's shots take the level's weapon power multiplier; NPCs keep 1.
			if (weaponManager && !weaponManager.isNpc)
			{
				weaponPowerMultiplier = GlobalPointers.Instance.levelStateController.playerWeaponPowerMultiplier;
			}

			if (hitsWithMelee)
			{
				hitInfo.power = meleeHitPower * weaponPowerMultiplier;
			}
			else
			{
				hitInfo.power = power * weaponPowerMultiplier * bulletBurstCount;
			}

			hitInfo.hitPosition = myTransform.position;
			hitInfo.layerSource = myLayer;
			Vector3 bulletForce = new Vector3(); 

			if (hitsWithMelee) // If this weapon uses melee
			{
				bulletForce = myTransform.forward * meleeHitForce;
			}
			else
			{
				bulletForce = myTransform.forward * bulletFireSpeed;
			}
			
			hitInfo.force = bulletForce;
			hitInfo.crit = true;
	
			for (int i = 0; i < collidedColliders.Length; ++i)
			{
				if (hitsWithMelee)
				{
					collidedColliders[i].SendMessage("HitWithMelee", hitInfo, SendMessageOptions.DontRequireReceiver);
				}
				else
				{
					collidedColliders[i].SendMessage("HitWithProjectile", hitInfo, SendMessageOptions.DontRequireReceiver);
				}
			}

			// A melee hit sets the shared meleeHit flag for 0.8 s, drops any queued FireProcedure
			// and plays the hit sound 0.35 s later.
			if (hitsWithMelee)
			{
				SendMessageUpwards("PlayHitWithMelee");
				messageListener.meleeHit = true;
				CancelInvoke("FireProcedure");
				Invoke("ResetHitWithMelee", 0.8f);
				StartCoroutine(PlayMeleeHitSoundFX());
			}
		}
		else if ((heatsUp && !overheat) || (!heatsUp && (readyBulletCount > 0 || cartridgeSize == 0)))
		{
			if (!outOfBullets || weaponTYPE == WEAPON_TYPE.GATTLING_GUN)
			{
				messageListener.SendMessage("WeaponFired", weaponFireMessageParam, SendMessageOptions.DontRequireReceiver);

				if (characterPointers)
				{
					characterPointers.characterAnimation.PlayWeaponFired(weaponFireMessageParam);
				}

				StartCoroutine(FireProcedureAfterAlign());
			}
		}

		lastFireTime = Time.time;
		canAimAssist = true;
		// Restarts the 1.2 s timer, so the weapon snaps back to its bone 1.2 s after the last
		// shot.
		CancelInvoke("CanAimAssist");
		Invoke("CanAimAssist", 1.2f);
	}

	IEnumerator FireProcedureAfterAlign()
	{
		// Every type except the molotov waits one frame before aiming and spawning; the molotov
		// does both in the frame FireProcedure ran.
		if (weaponTYPE != WEAPON_TYPE.MOLOTOV)
		{
			yield return null;
		}

		// In cinema mode the weapon keeps its bone orientation and aim assist is skipped.
		if (weaponManager && weaponManager.characterPointers && weaponManager.characterPointers.actor && weaponManager.characterPointers.actor.cinemaMode)
		{
			AttachWeaponToBone();
		}
		else if (rayMode && aimAssist)
		{
			// With a target in the sphere cast the weapon turns toward it; otherwise it returns to
			// its bone and, for the player outside cinema mode, looks 15 units ahead along the
			// flattened spine forward.
			if (TargetOnSight(out hitSphere))
			{
				if (weaponTYPE != WEAPON_TYPE.GATTLING_GUN)
				{
					vectorUp = Vector3.up;
				}

				targetPoint = hitSphere.point;
				myTransform.LookAt(hitSphere.transform, vectorUp);
				
				targetIsOnSight = true;
			}
			else 
			{
				targetIsOnSight = false;

				AttachWeaponToBone();

				if (!weaponManager.isNpc && !weaponManager.characterPointers.actor.cinemaMode)
				{
					Vector3 forwardDir = characterPointers.characterTransform.forward;

					if (characterPointers.spineTransform) 
					{
						forwardDir = characterPointers.spineTransform.forward;
						forwardDir.y = 0.0f;

						Debug.DrawRay(characterPointers.spineTransform.position, forwardDir * 15.0f, Color.blue, 4.0f);
						myTransform.LookAt(characterPointers.spineTransform.position + forwardDir * 15.0f, vectorUp);
					}
				}
			}
		}

		bulletDirection = cannonEnd.position - cannonStart.position;
		Vector3 spreadOrigin = cannonEnd.position;

		Vector3 bulletSpread = Vector3.zero;
		Vector3 prevBulletSpread = Vector3.zero;
		float weaponPowerMultiplier = 1.0f;
		
		if (weaponManager && !weaponManager.isNpc)
		{
			weaponPowerMultiplier = GlobalPointers.Instance.levelStateController.playerWeaponPowerMultiplier;
		}

		// spreadOrigin is not reset inside the loop, so each pellet's origin offset adds to the
		// offsets of the pellets before it.
		for (int i = 0; i < bulletBurstCount; ++i)
		{
			spreadOrigin.x += Random.Range(-spreadBegin.x, spreadBegin.x);
			spreadOrigin.y += Random.Range(-spreadBegin.y, spreadBegin.y);
			bulletSpread.x = Random.Range(-spreadEnd.x, spreadEnd.x);
			bulletSpread.y = Random.Range(-spreadEnd.y, spreadEnd.y);

			// Try avoid projectiles crossing lines.
			if ((bulletSpread.x < 0.0f && prevBulletSpread.x < 0.0f) || (bulletSpread.x > 0.0f && prevBulletSpread.x > 0.0f))
			{
				bulletSpread.x *= -1.0f;
			}

			if ((bulletSpread.y < 0.0f && prevBulletSpread.y < 0.0f) || (bulletSpread.y > 0.0f && prevBulletSpread.y > 0.0f))
			{
				bulletSpread.y *= -1.0f;
			}

			prevBulletSpread = bulletSpread;
			bulletDirection = cannonEnd.position - cannonStart.position;
			// Spread is added on the world x and y axes before normalizing, so its effect depends
			// on which way the barrel points.
			bulletDirection.x += bulletSpread.x;
			bulletDirection.y += bulletSpread.y;
			bulletDirection.Normalize();

			if (rayMode)
			{
				// Flattening happens only when the vertical spread rolled exactly 0, which is
				// always the case when spreadEnd.y is 0.
				if (forceStraightShots && bulletSpread.y == 0.0f)
				{
					// Don't let the ray look upwards or downwards
					bulletDirection.y = 0.0f;
				}

				if (bulletTrailEffect && trailOrigin)
				{
					GlobalPointers.Instance.fxManager.GetParticleEffect(trailOrigin.position, bulletDirection, effectIndex);
				}

				if (debug && Debug.isDebugBuild)
				{
					Debug.DrawRay(spreadOrigin, bulletDirection * rayLength, Color.magenta);
				}

				if (Physics.Raycast(spreadOrigin, bulletDirection, out rayHit, rayLength, damageMask))
				{
					Transform rayHitTransform = rayHit.transform;
					// Shift binds tighter than &, so this tests the hit object's layer bit against
					// damageMask.
					int maskTest = 1 << rayHitTransform.gameObject.layer & damageMask.value;

					if (maskTest != 0)
					{
						// A roll in 0..100 at or below critChance is a crit, so critChance 25
						// crits about a quarter of the time; a crit multiplies power by
						// critMultiplier and doubles stunPower.
						float crit = Random.Range(0.0f, 100.0f);
						if (crit <= critChance)
						{
							hitInfo.power = power * weaponPowerMultiplier * critMultiplier;
							hitInfo.crit = true;
                            hitInfo.stunPower = stunPower * 2;
						}
						else
						{
							hitInfo.power = power * weaponPowerMultiplier;
							hitInfo.stunPower = stunPower;
                        }

						hitInfo.layerSource = myLayer;
                        hitInfo.hitPosition = rayHit.point;
                         
                        Vector3 hitDirection = bulletDirection * bulletFireSpeed;
                        hitInfo.force = hitDirection;
                        
						rayHitTransform.SendMessage("HitWithProjectile", hitInfo, SendMessageOptions.DontRequireReceiver);
		            }
				}
			}
			else
			{
				// Projectile path: the shot is placed at the spread origin with the muzzle's
				// rotation, its damage is set (with the same crit roll) and then it is launched.
				Projectile bulletScript = ammoManager.GetBullet(bulletID);
				bulletScript.GetTransform().rotation = cannonEnd.rotation;
				bulletScript.GetTransform().position = spreadOrigin;

				if (power > 0.0f)
				{
					float crit = Random.Range(0.0f, 100.0f);
					if (crit <= critChance)
					{
						bulletScript.power = power * weaponPowerMultiplier * critMultiplier;
					}
					else
					{
						bulletScript.power = power * weaponPowerMultiplier;
					}
				
					// Handle projectile power. For some projectiles there could be an add-add affect between this power and their own defined on the projectile's script.
					bulletScript.SetExplosionDamage(power * weaponPowerMultiplier);
				}

				bulletScript.damageMask = damageMask;
				bulletScript.ShootProjectile();
    
				if (specialForce)
				{
					// sin 90° is 1, so the launch speed is sqrt(9.8 * distance) - 0.8 along the
					// projectile's own forward. Example: 10 units away gives sqrt(98) ≈ 9.9, minus
					// 0.8 ≈ 9.1. Target mode is turned off right after, so only the first pellet
					// of a burst gets this launch.
					float distance = (cannonEnd.position - weaponTargetPosition).magnitude;
					bulletFireForce.z = Mathf.Sqrt(9.8f * distance / Mathf.Sin(90.0f * Mathf.Deg2Rad)) - 0.8f;

					// This force adderd will add the force in a more precise way, because it takes in consideration the bullet direction, not the world.
					bulletScript.GetRigidbody().AddRelativeForce(bulletFireForce, ForceMode.VelocityChange);
					DisableFireProjectileAtTarget();
				}
				else
				{
					// Default AddForce mode applies the force in the next physics step; the
					// velocity assignment that follows replaces any earlier velocity with the
					// shooter's (or zero), and the queued force then adds to it.
					bulletScript.GetRigidbody().AddForce(bulletDirection * bulletFireSpeed);

					if (characterController)
					{
						bulletScript.GetRigidbody().velocity = characterController.velocity * parentSpeedMultiplier;
					}
					else
					{
						bulletScript.GetRigidbody().velocity = Vector3.zero;
					}
				}

				if (addTorque)
				{
					bulletScript.GetRigidbody().AddTorque(Vector3.down * bulletFireSpeed);
				}

				// It is the way the bullets test against collisions
				bulletScript.SendMessage("LayerSource", myLayer, SendMessageOptions.DontRequireReceiver);
			}
		}

		WeaponFireEffects();

		yield return null;
	}

	/// <summary>
	/// Plays sound and flash, then spends ammo. Projectiles for this shot are already out, so an
	/// empty bulletCount is reported to the weapon manager (except for the molotov) before any
	/// count changes, and the method returns without setting shooting or touching the cartridge.
	/// </summary>
	void WeaponFireEffects()
	{
		if (audioSource && fireSoundFX) // This weapon has sound Fx.
		{
			Invoke("PlayFireSoundFX", fireDelay);
		}

		if (fireEffect && !messageListener.meleeHit)
		{
			StartCoroutine(StartFireFlash());

			if (spriteEffect && !fireEffectController && !spriteEffect.IsAnimating())
			{
				CancelInvoke("ResetWeaponEffect");
				spriteEffect.PlayAnimation(spriteEffectAnimationIndex);
				Invoke("ResetWeaponEffect", spriteEffectResetTimeout);
			}
		}

		// This is my melee weapon FX
		if (weaponEffect && !messageListener.meleeHit)
		{
			weaponEffect.EmitEffect();
		}

		// This weapon needs the manager to make all the logic decisions 
		if (!infiniteAmmo && bulletCount == 0)
		{
			if (weaponTYPE != WEAPON_TYPE.MOLOTOV)
			{
				weaponManager.WeaponIsOutOfAmmo();
			}

			return;
		}
		
		shooting = true;

		if (!infiniteAmmo)
		{
			bulletCount--;
		}

		// Each shot cancels and restarts the repeating Reload, so reloading begins only after the
		// weapon stops firing for reloadDelay (or reloadSpeed when that is 0).
		if (cartridgeSize > 0)
		{
			readyBulletCount--;
			if (readyBulletCount <= 0)
			{
				outOfBullets = true;
			}
		}

		if (weaponManager && !weaponManager.isNpc && isCurrentWeapon)
		{
			if (weaponTYPE == WEAPON_TYPE.REVOLVER || weaponTYPE == WEAPON_TYPE.DUAL_REVOLVER)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.UseBullet();
				if (outOfBullets)
				{
					GlobalPointers.Instance.playerHUD.hudBullets.reloadBulletsLabel.Hide(false);
				}
			}
			else if (weaponTYPE == WEAPON_TYPE.SHOTGUN)
			{
				GlobalPointers.Instance.playerHUD.hudBullets.UseShotgunShell();
				if (outOfBullets)
				{
					GlobalPointers.Instance.playerHUD.hudBullets.reloadShellsLabel.Hide(false);
				}
			}
		}
			
		if (weaponTYPE != WEAPON_TYPE.MOLOTOV && cartridgeSize > 0)
		{
			CancelInvoke("Reload");
			if (reloadDelay > 0.0f) 
			{
				InvokeRepeating("Reload", reloadDelay, reloadSpeed);
			}
			else
			{
				InvokeRepeating("Reload", reloadSpeed, reloadSpeed);
			}
		}
	}

	/// <summary>
	/// Arms target mode for the next projectile; FireProcedureAfterAlign turns it off again after
	/// one projectile.
	/// </summary>
	public void EnableFireProjectileAtTarget(Vector3 targetPos)
	{
		SetWeaponTarget(targetPos);
		specialForce = true;
	}

	public void DisableFireProjectileAtTarget()
	{
		specialForce = false;
	}

	public void SetWeaponTarget(Vector3 targetPos)
	{
		weaponTargetPosition = targetPos;
	}

	void PlayFireSoundFX()
	{
		audioSource.volume = LoadSaveController.Instance.gameData.soundFXVolume;
		
		// Skipped while a sound is still playing, so rapid fire does not stack shot sounds.
		if (!audioSource.isPlaying)
		{
			audioSource.Stop();

			audioSource.PlayOneShot(fireSoundFX, fireVolume);
		}
	}

	/// <summary>
	/// Volume is set from the saved settings at once, but the sound starts 0.35 s later.
	/// </summary>
	IEnumerator PlayMeleeHitSoundFX()
	{
		meleeHitSoundFX.volume = LoadSaveController.Instance.gameData.soundFXVolume;
		yield return new WaitForSeconds(0.35f);
		meleeHitSoundFX.Play();
	}

	void PlayReloadSoundFX()
	{
		if (reloadSoundFX)
		{
			audioSource.volume = LoadSaveController.Instance.gameData.soundFXVolume;
			audioSource.PlayOneShot(reloadSoundFX, reloadVolume);
		}
	}

	public virtual void ShowWeapon()
	{
		if (!myGameObject)
		{
			myGameObject = gameObject;
		}

		if (!myTransform)
		{
			myTransform = myGameObject.GetComponent<Transform>();
		}

		// With a renderer assigned only that renderer is toggled and the object stays active;
		// otherwise the whole object is activated.
		if (weaponRenderer)
		{
			weaponRenderer.enabled = true;
		}
		else
		{
			if (!myGameObject.active)
			{
				myGameObject.SetActiveRecursively(true);
			}
		}

		myTransform.localScale = Vector3.one;
		isVisible = true;
		isCurrentWeapon = true;
	}

	public virtual void HideWeapon()
	{
		// Pending shots, sounds and effect resets are cancelled first, so a FireProcedure queued
		// before hiding never fires from a hidden weapon.
		StopAllCoroutines();
		CancelInvoke("PlayFireSoundFX");
		CancelInvoke("ResetWeaponEffect");
		CancelInvoke("AttachWeaponToBone");
		CancelInvoke("FireProcedure");

		// Nothing below runs if the object is already inactive.
		if (myGameObject && myGameObject.active)
		{
			if (weaponRenderer)
			{
				weaponRenderer.enabled = false;
			}
			else
			{
				myGameObject.SetActiveRecursively(false);
			}

			isVisible = false;
			isCurrentWeapon = false;

			HideProp();

			if (fireEffectController)
			{
				fireEffectController.StopWeaponEffect();
			}
		}
	}

	public void ShowProp()
	{
		if (prop)
		{
			prop.SetActiveRecursively(true);
		}
	}

	public void HideProp()
	{
		if (prop)
		{
			prop.SetActiveRecursively(false);
		}
	}

	/// <summary>
	/// Flashes for 0.05 s: with a fire effect controller it plays and stops that effect; otherwise
	/// it turns on the light and the ground sprite (or, without a sprite, the ground projector),
	/// each only if enabled in the saved settings.
	/// </summary>
	public IEnumerator StartFireFlash()
	{
		if (fireEffectController)
		{
			if (LoadSaveController.Instance.gameData.fireWeaponAnimationEffects)
			{
				fireEffectController.PlayWeaponEffect(spriteEffectAnimationIndex);
			}

			yield return new WaitForSeconds(0.05f);
			
			if (LoadSaveController.Instance.gameData.fireWeaponAnimationEffects)
			{
				fireEffectController.StopWeaponEffect();
			}
		}
		else
		{
			if (LoadSaveController.Instance.gameData.fireWeaponLight && fireLight)
			{
				fireLight.enabled = true;
			}

			if (LoadSaveController.Instance.gameData.fireWeaponGroundFX) 
			{
				if (groundLightSprite)
				{
					groundLightSprite.Hide(false);
				}
				else if (groundLight)
				{
					groundLight.enabled = true;
				}
			}

			yield return new WaitForSeconds(0.05f);

			if (fireLight)
			{
				fireLight.enabled = false;
			}
			
			if (groundLightSprite)
			{
				groundLightSprite.Hide(true);
			}
			else if (groundLight)
			{
				groundLight.enabled = false;
			}
		}
	}

	/// <summary>
	/// Activation is put off by one frame.
	/// </summary>
	IEnumerator ShowWeaponCoroutine()
	{
		yield return null;

		myGameObject.SetActiveRecursively(true);
		isVisible = true;
	}

	IEnumerator HideWeaponCoroutine()
	{
		yield return null;
		
		myGameObject.SetActiveRecursively(false);
		isVisible = false;

		HideProp();
	}

	void ResetWeaponEffect()
	{
		spriteEffect.StopAnimation();
	}

	public virtual void SetWeaponParams(float fireRate, float firePower, float crit)
	{
		rateOfFire = fireRate;
		power = firePower;
		critChance = crit;
	}

	/// <summary>
	/// weaponLevel indexes weaponLevelSettings directly, so it must lie within the array.
	/// </summary>
	public virtual void SetCurrentLevelParams()
	{
		rateOfFire = weaponLevelSettings[weaponLevel].rateOfFire;
		power = weaponLevelSettings[weaponLevel].power;
		critChance = weaponLevelSettings[weaponLevel].critChance;
	}

	public bool IsVisible()
	{
		return isVisible;
	}

	void OnDestroy()
	{
		// Destroy fireEffectController when weapon gets destroyed.
		if (fireEffectController)
		{
			Destroy(fireEffectController.gameObject);
		}

		myGameObject = null;
		fireEffectController = null;
		characterController = null;
		myGameObject = null;
		ammoManager = null;
		weaponManager = null;
		weaponEffect = null;
		characterPointers = null;
	}

	/// <summary>
	/// Only NPC weapons in adventure mode are scaled: EASY halves power, HARD multiplies it by 1.5,
	/// and any other case returns power unchanged. weaponManager must be set, which both callers
	/// check first.
	/// </summary>
	float GetWeaponPower()
	{
		float weaponPower = power;

		if (weaponManager.isNpc && GameState.Instance.gameMode == GameState.GAME_MODE.ADVENTURE)
		{
			switch (GameState.Instance.difficulty)
			{
				case GameState.DIFFICULY.EASY : weaponPower = power * 0.5f; break;
				case GameState.DIFFICULY.NORMAL : weaponPower = power; break;
				case GameState.DIFFICULY.HARD : weaponPower = power * 1.5f; break;
			}
		}

		return weaponPower;
	}

	/// <summary>
	/// Called 1.2 s after the last shot to end aim assist and put the weapon back in its bone pose.
	/// </summary>
	void CanAimAssist()
	{
		canAimAssist = false;

		AttachWeaponToBone();
	}

	public void ToggleWeaponImage(bool state)
	{
		if (weaponImageObject)
		{
			weaponImageObject.SetActiveRecursively(state);
		}
	}
	
	public void ToggleWeaponUpgradeImage(bool state)
	{
		if (weaponUpgradeImageObject)
		{
			weaponUpgradeImageObject.SetActiveRecursively(state);
		}
	}	

	void OnDrawGizmos()
	{
		// Red sphere shows the point-blank probe; blue sphere shows the last aim-assist target
		// point.
		if (pointBlankDebug && Debug.isDebugBuild && weaponManager && !weaponManager.isNpc)
		{
			Vector3 testDir = new Vector3();

			if (characterPointers && characterPointers.spineTransform)
			{
				testDir = characterPointers.spineTransform.position + characterPointers.spineTransform.forward * meleeHitOffset;
			}

			Gizmos.color = Color.red;
			Gizmos.DrawSphere(testDir, pointBlankRadius);

			Gizmos.color = Color.blue;
			Gizmos.DrawSphere(targetPoint, 1.0f); 
		}
	}

	/// <summary>
	/// Cancels the same invokes and coroutines as HideWeapon but leaves the weapon visible and
	/// current.
	/// </summary>
	public void StopWeaponCoroutines()
	{
		CancelInvoke("PlayFireSoundFX");
		CancelInvoke("ResetWeaponEffect");
		CancelInvoke("AttachWeaponToBone");
		CancelInvoke("FireProcedure");

		StopAllCoroutines();
	}
}
