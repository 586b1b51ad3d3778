/*
 * Drives the legacy Animation component of a cowboy rig, for either the player or an NPC. Awake
 * resolves references, through CharacterPointers when one is set and otherwise by GetComponent. It
 * then runs SetUpAnimations, which adds upper- and lower-body copies of clips with mixing
 * transforms and sets layers, and only after that fills the walk state table. Each frame Update
 * reads the current weapon type and the movement from PlayerController or the AI scripts, then
 * picks walk, strafe, idle, stun or gesture clips. Shooting, reloading, damage, melee and death
 * interrupt with one-shot clips. Shared Time.time deadlines decide when idle variants and the
 * pistol-spin gesture may play.
 */
using UnityEngine;
using System.Collections;

public class CharacterAnimation : MonoBehaviour 
{
	/// <summary>
	/// Upper bound for the player speed passed to SetSpeed in Update; a movement vector of
	/// magnitude 4.2 is clamped to 3.0 before it reaches the animation controller.
	/// </summary>
	private const float playerMaxWalkSpeed = 3.0f; // Si el valor cambia tambien hay que cambiarlo en PlayerController
	
	private AnimationController animationController; 
	private WeaponManager weaponManager;
	private Health health;
	private PlayerController playerController;
	private CharacterController controller;
	private AIFollow aiFollow;
	private Enemy enemy;
	private EnemyController enemyController;
	private Transform myTransform;
	private Animation anim;
	
	/// <summary>
	/// Seconds after a shot during which revolvers walk with the weapon walk clip instead of plain
	/// "Camina". For example, firing at t=10 keeps the weapon clip until t=14, and idle variants
	/// are also held back until then.
	/// </summary>
	public float timerToWalk = 4.0f;
	/// <summary>
	/// Seconds of standing still before the "Gira_Pistola" spin may play; TimerToGesture turns this
	/// into the absolute deadline timerToGestureCtrl.
	/// </summary>
	public float timerToGesture = 4.0f;
	
	private float timerToWalkCtrl;
	private float timerToGestureCtrl; 
	/// <summary>
	/// True while a gesture deadline is pending; cleared when the spin starts so that it is not
	/// restarted every frame, and set again by TimerToGesture.
	/// </summary>
	private bool isWaitingGesture;
	private Transform giroPistola;
	private Transform sombrero;
	private Transform waist;
	
	/// <summary>
	/// Selects which scripts Awake fetches: PlayerController when false, AIFollow, Enemy and
	/// EnemyController when true. The player paths dereference playerController without a null
	/// check.
	/// </summary>
	public bool isNpc = true;
	
	/// <summary>
	/// When set, Update only cancels shotgun reload repeats and pushes the gesture deadline back,
	/// so no movement-driven clip is chosen.
	/// </summary>
	public bool cinemaMode;
	
	/// <summary>
	/// Compared with weaponManager.currentWeapon every frame to detect a weapon switch, which
	/// triggers AlignToShootAnim.
	/// </summary>
	private int lastWeapon;
	/// <summary>
	/// Set when walking or firing, and consumed on the first idle frame to draw a fresh random
	/// idleTimer, so the delay is not re-rolled every frame.
	/// </summary>
	private bool startIdleTimer;
	private float idleTimer;
	private Weapon weaponScript;
	private Weapon.WEAPON_TYPE weaponType;
	public CharacterPointers characterPointers;
	
	/// <summary>
	/// The player ignores Damage reactions until this time, which PlayWeaponFired sets one second
	/// after each shot.
	/// </summary>
	private float impactoTimer;
	
	private bool walk;
	
	/// <summary>
	/// True while the chosen idle clip plays through; the SelectIdle coroutine clears it after the
	/// clip length, so the next random idle is picked only then.
	/// </summary>
	private bool selectIdle;
	private string animIdleString;
	
	/// <summary>
	/// True until the first walk or shot, so the first idle plays at once without waiting for
	/// idleTimer.
	/// </summary>
	private bool animIni = true;
	
	/// <summary>
	/// Absolute time until which Update pushes the player forward and skips everything else; set by
	/// PlayHitWithMelee.
	/// </summary>
	private float meleeHitTimer;
	
	/// <summary>
	/// Any Inspector value is replaced in Awake by the 14 walk states; StopToWalk disables them
	/// all.
	/// </summary>
	public AnimationState[] walkStates;
	private int walkStatesLength;
	
	private AnimationState girarPistolaAnimState;
	
	/// <summary>
	/// Built only for the player when the spine bone exists; ReloadWeaponEnd disables these states,
	/// and with a length of 0 its loop does nothing.
	/// </summary>
	private AnimationState[] reloadStates;
	private int reloadStatesLength;
	
	/// <summary>
	/// Set inside DrawFootPrints rather than where InvokeRepeating starts, and cleared by
	/// StopFootPrints; Update starts a new repeat only while it is false.
	/// </summary>
	private bool drawingFootPrints;
	
	/// <summary>
	/// Makes StopToWalk run once per stop; it is reset on every walking frame.
	/// </summary>
	private bool messageStopToWalk = false;
	
	/// <summary>
	/// True while PlayShootMolotovAnim runs, making PlayWeaponFired return early so that the throw
	/// clip is not replaced.
	/// </summary>
	private bool shootMolotov;
	
	/// <summary>
	/// Range for the random idle delay; each stop waits between 3 and 6 seconds before an idle
	/// variant is chosen.
	/// </summary>
	private float idleTimerRandomCoefMin = 3;
	private float idleTimerRandomCoefMax = 6;
	
	/// <summary>
	/// Edge flag for reloading: true from the frame the reload clip starts until the magazine is
	/// full, so each reload starts its animation once.
	/// </summary>
	private bool reloadingIni;
	
	public void SetCharacterPointers(CharacterPointers charPointers)
	{
		characterPointers = charPointers;
	}
	
	/// <summary>
	/// The attribute lets this lookup run from the component's Inspector context menu; Awake also
	/// calls it when no pointers are assigned.
	/// </summary>
	[ContextMenu("SetCharacterPointers")]
	void GetCharacterPointers()
	{
		characterPointers = GetComponent<CharacterPointers>();
	}
	
	void Awake() 
	{
		// Acces to references defined in Inspector
		if(!characterPointers)
		{
			GetCharacterPointers();
		}
		
		// Checked again because GetComponent may find no CharacterPointers; in that case every
		// component is looked up on this GameObject.
		if(characterPointers)
		{
			controller = characterPointers.characterController;
			animationController= characterPointers.animationController;
			weaponManager = characterPointers.weaponManager;
			health = characterPointers.healthScript;
			myTransform = characterPointers.characterTransform;
		}
		else
		{		
			controller = GetComponent<CharacterController>();
			animationController = GetComponent<AnimationController>();
			weaponManager = GetComponent<WeaponManager>();
			health = GetComponent<Health>();
			myTransform = GetComponent<Transform>();
		}
		
		if(!isNpc)
		{
			// if user, get PlayerController.cs
			if(characterPointers)
			{
				playerController = characterPointers.playerController;
			}
			else
			{
				playerController = GetComponent<PlayerController>();
			}
		}
		else
		{
			// if npc, get AiFollow.cs
			if(characterPointers)
			{
				aiFollow = characterPointers.aiFollow;
				enemy = characterPointers.enemyAIScript;
				enemyController = characterPointers.enemyController;
			}
			else
			{
				aiFollow = GetComponent<AIFollow>();
				enemy = GetComponent<Enemy>();
				enemyController = GetComponent<EnemyController>();
			}
		}
		
		// Must run before the walk table is filled, because it assigns anim and creates the "_v2"
		// and "LowerBody" states that the table refers to.
		SetUpAnimations();
		
		// Base and "_v2" clips are paired per weapon, followed by the plain and side walks and
		// their lower-body copies.
		walkStatesLength = 14;
		walkStates = new AnimationState[walkStatesLength];
		
		walkStates[0] = anim["Camina_1Pistola"];
		walkStates[1] = anim["Camina_1Pistola_v2"];
		walkStates[2] = anim["Camina_Shotgun"];
		walkStates[3] = anim["Camina_Shotgun_v2"];
		walkStates[4] = anim["Camina_Gatling"];
		walkStates[5] = anim["Camina_Gatling_v2"];
		walkStates[6] = anim["Camina_Molotov"];
		walkStates[7] = anim["Camina_Molotov_v2"];
		walkStates[8] = anim["Camina_2Pistolas"];
		walkStates[9] = anim["Camina_2Pistolas_v2"];
		walkStates[10] = anim["Camina"];
		walkStates[11] = anim["CaminaLowerBody"];
		walkStates[12] = anim["Camina_Lado"];
		walkStates[13] = anim["Camina_LadoLowerBody"];
		
		girarPistolaAnimState = anim["Gira_Pistola"];
		
		if(!isNpc)
		{
			// The player's stun clip goes on the same low layer as idle and walk, so shots on
			// layer 0 and impacts on layer 1 take precedence over it.
			anim["Agoniza_01"].layer = -1;
		}
	}
	
	void Start() 
	{
		if(weaponManager)
		{
			lastWeapon = weaponManager.currentWeapon;
			
			// HideWeapon waits one frame before hiding every weapon. ShowWeapon reveals the
			// current one when AlignToShootAnim runs on a weapon switch, at the end of a reload or
			// after a molotov throw.
			StartCoroutine(HideWeapon());
		}
	}
	
	/// <summary>
	/// Disabling the component also triggers OnDisable, which stops its coroutines.
	/// </summary>
	void InitObjectState()
	{
		enabled = false;
	}
	
	void SetUpAnimations()
	{
		// Bone paths are fixed by the rig hierarchy; Find returns null when a path is absent.
		waist = myTransform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl");
		
		Transform spineTrans = myTransform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroSpineJoint");
		// Without the spine bone, giroPistola and sombrero stay null, and StopGiraPistola and
		// Damage later use them.
		if(spineTrans)
		{
			giroPistola = spineTrans.Find("vaqueroNeckJoint/vaqueroRightClavicleJoint/vaqueroRightShoulderJoint/vaqueroRightElbowJoint/vaqueroRightWristJoint/pCube1");
			sombrero = spineTrans.Find("vaqueroNeckJoint/vaqueroHeadJoint/sombreroctrl");
		}
		
		anim = animationController.animation;
		
		// AddClip registers a copy of a clip under a new name, and AddMixingTransform limits it to
		// the spine and its children. This way shooting animates only the upper body while the
		// legs keep walking.
		anim.AddClip (anim["Dispara_1Pistola"].clip, "ShootGunUpperBody");
		anim["ShootGunUpperBody"].AddMixingTransform(spineTrans);
		
		anim.AddClip(anim["Dispara_2PistolasRight"].clip, "Shoot2GunsRightUpperBody");
		anim["Shoot2GunsRightUpperBody"].AddMixingTransform(spineTrans);
		anim.AddClip(anim["Dispara_2PistolasLeft"].clip, "Shoot2GunsLeftUpperBody");
		anim["Shoot2GunsLeftUpperBody"].AddMixingTransform(spineTrans);
		
		anim.AddClip(anim["Dispara_Shotgun"].clip, "ShootShotgunUpperBody");
		anim["ShootShotgunUpperBody"].AddMixingTransform(spineTrans);
		
		anim.AddClip(anim["Dispara_Gatling"].clip, "ShootGatlingUpperBody");
		anim["ShootGatlingUpperBody"].AddMixingTransform(spineTrans);
		
		anim.AddClip(anim["Tira_Molotov"].clip, "ShootMolotovUpperBody");
		anim["ShootMolotovUpperBody"].AddMixingTransform(spineTrans); 
		
		// Lower-body copies of the forward and side walks are limited to both hips; strafing plays
		// one of them under a torso clip.
		anim.AddClip(anim["Camina"].clip, "CaminaLowerBody");
		anim["CaminaLowerBody"].AddMixingTransform(myTransform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroLeftHipJoint"));
		anim["CaminaLowerBody"].AddMixingTransform(myTransform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroRightHipJoint"));
		
		anim.AddClip(anim["Camina_Lado"].clip, "Camina_LadoLowerBody");
		anim["Camina_LadoLowerBody"].AddMixingTransform(myTransform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroLeftHipJoint"));
		anim["Camina_LadoLowerBody"].AddMixingTransform(myTransform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroRightHipJoint"));
		
		if(spineTrans)
		{
			anim.AddClip(anim["Camina_1Pistola"].clip, "Camina_1Pistola_v2");
			anim["Camina_1Pistola_v2"].AddMixingTransform(spineTrans);
			anim.AddClip(anim["Camina_2Pistolas"].clip, "Camina_2Pistolas_v2");
			anim["Camina_2Pistolas_v2"].AddMixingTransform(spineTrans);
			anim.AddClip(anim["Camina_Shotgun"].clip, "Camina_Shotgun_v2");
			anim["Camina_Shotgun_v2"].AddMixingTransform(spineTrans);
			anim.AddClip(anim["Camina_Gatling"].clip, "Camina_Gatling_v2");
			anim["Camina_Gatling_v2"].AddMixingTransform(spineTrans);
			anim.AddClip(anim["Camina_Molotov"].clip, "Camina_Molotov_v2");
			anim["Camina_Molotov_v2"].AddMixingTransform(spineTrans);
			
			// Added only when the model has a shotgun reload clip.
			if(anim["recarga_shotgun"])
			{
				anim.AddClip(anim["recarga_shotgun"].clip, "recarga_shotgun_upper");
				anim["recarga_shotgun_upper"].AddMixingTransform(spineTrans);
			}
			
			if(!isNpc)
			{
				anim.AddClip(anim["recarga"].clip, "recarga_upper");
				anim["recarga_upper"].AddMixingTransform(spineTrans);
				
				reloadStatesLength = 2;
				reloadStates = new AnimationState[reloadStatesLength];
				
				reloadStates[0] = anim["recarga_upper"];
				reloadStates[1] = anim["recarga_shotgun_upper"];
			}
			
		}
	
	
		// WrapMode.Once stops the shot clips at their end instead of looping them.
		anim["ShootGunUpperBody"].wrapMode = WrapMode.Once;
		anim["Shoot2GunsRightUpperBody"].wrapMode = WrapMode.Once;
		anim["Shoot2GunsLeftUpperBody"].wrapMode = WrapMode.Once;
		anim["ShootShotgunUpperBody"].wrapMode = WrapMode.Once;
		anim["ShootMolotovUpperBody"].wrapMode = WrapMode.Once;
		
		// Layers order blending. Idle, walk and stun sit at -1, lower-body walks at -2, shots stay
		// at the default 0, and impacts at 1 override them all.
		anim["idle_01"].layer = -1;
		anim["Cowboy_idle2"].layer = -1;
		anim["Cowboy_Hablando"].layer = -1;
		
		anim["Camina"].layer = -1;
		anim["CaminaLowerBody"].layer = -2;
		
		anim["Camina_Lado"].layer = -1;
		anim["Camina_LadoLowerBody"].layer = -2;
		
		anim["Camina_1Pistola"].layer = -1;
		anim["Camina_1Pistola_v2"].layer = -1;
		anim["Camina_2Pistolas"].layer = -1;
		anim["Camina_2Pistolas_v2"].layer = -1;
		anim["Camina_Shotgun"].layer = -1;
		anim["Camina_Shotgun_v2"].layer = -1;
		anim["Camina_Gatling"].layer = -1;
		anim["Camina_Gatling_v2"].layer = -1;
		anim["Camina_Molotov"].layer = -1;
		anim["Camina_Molotov_v2"].layer = -1;
		
		anim["Impacto_Delate"].layer = 1; 
		anim["Impacto_Atras"].layer = 1;
		
		// Idle clips start at a random point, so characters spawned together do not move in step.
		anim["idle_01"].normalizedTime = Random.Range(0.0f, 1.0f);
		anim["Cowboy_idle2"].normalizedTime = Random.Range(0.0f, 1.0f);
		
		anim["ShootGunUpperBody"].speed = 1.5f; 
		
		anim["Tira_Molotov"].speed = 1.65f;
		anim["ShootMolotovUpperBody"].speed = 1.65f;
		
		if(!isNpc)
		{
			anim["Shoot2GunsRightUpperBody"].speed = 0.8f;
			anim["Shoot2GunsLeftUpperBody"].speed = 0.8f;
		}
	}
	
	void Update() 
	{
		if(!isNpc)
		{
			if(meleeHitTimer > Time.time)
			{
				// SimpleMove applies gravity itself; at 5 units per second along the facing
				// direction, the 0.14 s window moves the player about 0.7 units.
				controller.SimpleMove(myTransform.forward * 5.0f);
				return;
			}
		}
		
		if(cinemaMode)
		{
			CancelInvoke("ReloadShotgun");
			TimerToGesture();
			return;
		}
		
		if(!isNpc && characterPointers && !health.IsStunned())
		{
			// The waist bone is reset every frame unless the player is stunned, which keeps
			// rotations left by other clips from persisting.
			characterPointers.waistTransform.localRotation = Quaternion.identity;
		}
		
		bool runningLoco = false;
		
		// set walk when we move the character, if it's dead the character won't do anything
		if(health && !health.IsDeath)
		{
			bool idleAnimations = false;
			string strafeAnim = "Camina_1Pistola";
			
			if(weaponManager)
			{
				// Cached each frame; PlayWeaponFired, ReloadWeapon, AlignToShootAnim and
				// PlayHitWithMelee all read these cached values.
				weaponScript = weaponManager.weapons[weaponManager.currentWeapon];
				weaponType = weaponScript.weaponTYPE;
				
				ReloadWeapon();
				
				if(lastWeapon != weaponManager.currentWeapon)
				{	
					// Started by name so that PlayWeaponFired and Damage can stop it with
					// StopCoroutine(string).
					StartCoroutine("AlignToShootAnim");
					lastWeapon = weaponManager.currentWeapon;
				}
				
				// Check if walk can combine with idle animations
				if(timerToWalkCtrl - Time.time < 0.0f && 
					(weaponType == Weapon.WEAPON_TYPE.REVOLVER || 
					 weaponType == Weapon.WEAPON_TYPE.DUAL_REVOLVER ))
				{
					idleAnimations = true;
				}
				else
				{
					idleAnimations = false;
				}
				
				if(isNpc && enemy)
				{
					if(enemy.kamikaze)
					{
						runningLoco = true;
					}
				}
				
				// Strafe walking animations
				if(!walk || (!isNpc && playerController.IsStrafeMode || isNpc && enemyController && enemyController.enabled && enemyController.IsStrafeMode))
				{
					if(!weaponManager.IsSpecialMolotov)
					{
						switch(weaponType)
						{
							case Weapon.WEAPON_TYPE.REVOLVER:
								strafeAnim = "Camina_1Pistola_v2";
								break;
							case Weapon.WEAPON_TYPE.SHOTGUN:
								strafeAnim = "Camina_Shotgun_v2";
								break;
							case Weapon.WEAPON_TYPE.GATTLING_GUN:
								strafeAnim = "Camina_Gatling_v2";
								break;
							case Weapon.WEAPON_TYPE.MOLOTOV:
								strafeAnim = "Camina_Molotov";
								break;
							case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
								strafeAnim = "Camina_2Pistolas_v2";
								break;
						}
					}
					else
					{
						strafeAnim = "Camina_Molotov";
					}
				}
				else
				{
					switch(weaponType)
					{
						case Weapon.WEAPON_TYPE.REVOLVER:
							strafeAnim = "Camina_1Pistola";
							break;
						case Weapon.WEAPON_TYPE.SHOTGUN:
							strafeAnim = "Camina_Shotgun";
							break;
						case Weapon.WEAPON_TYPE.GATTLING_GUN:
							strafeAnim = "Camina_Gatling";
							break;
						case Weapon.WEAPON_TYPE.MOLOTOV:
							strafeAnim = "Camina_Molotov";
							break;
						case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
							strafeAnim = "Camina_2Pistolas";
							break;
					}
				}
			}
			else
			{
				// weapon manager doesn't exist when the enemy dies, 
				// we need this flag to activate idle timer
				idleAnimations = true;
			}
			
			if(!isNpc)
			{
				// The player walks when its controller is enabled and reports non-zero movement.
				walk = playerController.enabled && playerController.GetPlayerMovement() != Vector3.zero;
			}
			else
			{
				// An NPC walks when AIFollow is commanded to Walk, or when an enabled
				// EnemyController is moving.
				walk = (aiFollow && aiFollow.command == AIFollow.AICommand.Walk || enemyController != null && enemyController.IsMove && enemyController.enabled);
			}
			
			if(walk)
			{
				animIni = false;
				
				// this helps enemy kamikaze to "escape"
				if(runningLoco)
				{
					// Kamikaze enemies skip the direction logic and the gesture and idle resets,
					// running "Camina_Loco" at 1.5x speed.
					animationController.CrossFade("Camina_Loco", 0.3f);
					anim["Camina_Loco"].speed = 1.5f;
				}
				else
				{
					// if enemy waiting to be alert when you shoot near him
					CancelInvoke("DissableAI");
					
					// user or npc
					StopGiraPistola();
					
					float angle;
					float speed;
					
					if(!isNpc)
					{
						// Angle between the movement and facing directions about the up axis,
						// sorted below into four sectors.
						angle = Angle.Angle360(playerController.GetPlayerMovement(), playerController.GetFacingDirection(), Vector3.up);
						speed = playerController.GetPlayerMovement().magnitude;
						
						if(speed > playerMaxWalkSpeed)
						{
							speed = playerMaxWalkSpeed;
						}
					}
					else
					{
						// the current AI movement is different to the others, there's some inconsistence with local vector directions
						angle = Angle.Angle360(new Vector3(myTransform.localPosition.x, 0.0f, myTransform.localPosition.z * -1), myTransform.forward, Vector3.up);
						
						// The NPC speed comes from EnemyController while it moves, otherwise from
						// AIFollow.
						if(enemyController && enemyController.IsMove)
						{
							speed = enemyController.MovementSpeed;
						}
						else
						{
							speed = aiFollow.Speed;
						}	
					}	
					
					// Sectors: above 300 or up to 60 is forward, 60–120 and 240–300 are sideways,
					// 120–240 is backward. For example, moving straight back while facing forward
					// gives 180, which selects Backward.
					if(angle > 300 || angle <= 60)
					{
						if(idleAnimations)
						{
							animationController.CrossFade("Camina", 0.3f);
						}
						else
						{	
							animationController.CrossFade(strafeAnim, 0.3f);
							
							// forward, fix up body to animation forward
							if(playerController && playerController.IsStrafeMode || enemyController && enemyController.IsStrafeMode)
							{
								// In strafe mode the legs switch to the matching lower-body clip
								// and the other leg clip is stopped, so the two never blend.
								anim.Stop("Camina_LadoLowerBody");
								animationController.CrossFade("CaminaLowerBody", 0.3f);
							}
						}
						animationController.Forward();
						animationController.SetSpeed(speed);
					}
					else if(angle > 60 && angle <= 120)
					{
						// fix up body to animation forward
						if(idleAnimations)
						{
							if(isNpc && enemyController == null || isNpc && enemyController != null && enemyController.IsStrafeMode == false)
							{
								animationController.CrossFade("Camina", 0.3f);
							}
							else
							{
								animationController.CrossFade("Camina_Lado", 0.3f);
							}
						}
						else
						{
							animationController.CrossFade(strafeAnim, 0.3f);
							
							if(playerController && playerController.IsStrafeMode || enemyController && enemyController.IsStrafeMode)
							{
								anim.Stop("CaminaLowerBody");
								animationController.CrossFade("Camina_LadoLowerBody", 0.3f);
							}
						}
						// The 60–120 side calls Backward while the 240–300 side calls Forward, so
						// the two sideways directions drive the controller in opposite directions.
						animationController.Backward();
						animationController.SetSpeed(speed);	
					}
					else if(angle > 120 && angle <= 240)
					{
						if(idleAnimations)
						{
							animationController.CrossFade("Camina", 0.3f);
						}
						else
						{
							animationController.CrossFade(strafeAnim, 0.3f);
							
							// fix up body to animation forward
							if(playerController && playerController.IsStrafeMode || enemyController && enemyController.IsStrafeMode)
							{
								anim.Stop("Camina_LadoLowerBody");
								animationController.CrossFade("CaminaLowerBody", 0.3f);
							}
						}
						animationController.Backward();
						animationController.SetSpeed(speed);
					}
					else if(angle > 240 && angle <= 300)
					{
						if(idleAnimations)
						{
							if(isNpc && enemyController == null || isNpc && enemyController != null && enemyController.IsStrafeMode == false)
							{
								animationController.CrossFade("Camina", 0.3f);
							}
							else
							{
								animationController.CrossFade("Camina_Lado", 0.3f);
							}
						}
						else
						{
							animationController.CrossFade(strafeAnim, 0.3f);
							
							// fix up body to animation forward
							if(playerController && playerController.IsStrafeMode || enemyController && enemyController.IsStrafeMode)
							{
								anim.Stop("CaminaLowerBody");
								animationController.CrossFade("Camina_LadoLowerBody", 0.3f);
							}
						}
						animationController.Forward();
						animationController.SetSpeed(speed);
					}
					
					// Walking keeps pushing the gesture deadline forward, so the spin never starts
					// while moving.
					TimerToGesture();
					
					// Arms a new random idle delay for the next stop and cancels any running idle
					// hold.
					startIdleTimer = true;
					selectIdle = false;
					StopCoroutine("SelectIdle");
				}
				
				// Footprints start only when none are being drawn, the ground FX exists and the
				// renderer is visible; the player stamps every 0.3 s and NPCs every 0.4 s.
				if(drawingFootPrints == false && characterPointers && characterPointers.characterGroundFX && characterPointers.characterRenderer.isVisible)
				{
					if(isNpc)
					{
						InvokeRepeating("DrawFootPrints", 0, 0.4f);
					}
					else
					{
						InvokeRepeating("DrawFootPrints", 0, 0.3f);
					}
				}
				
				messageStopToWalk = false;
				
			}
			else
			{
				if(!messageStopToWalk)
				{
					StopToWalk();
					messageStopToWalk = true;
				}
				
				// With the special molotov, the standing pose is the spine-only molotov walk, and
				// idle and gesture handling are skipped.
				if(weaponManager && weaponManager.IsSpecialMolotov)
				{
					anim.CrossFade("Camina_Molotov_v2");
					return;
				}
				
				if(!isNpc && health.IsStunned())
				{
					anim.CrossFade("Agoniza_01");
					return;
				}
				
				// we don't WANT restart the timer, just after idle timing...
				if(startIdleTimer)
				{
					// For example, stopping at t=20 with a roll of 4.5 delays idle variants until
					// t=24.5, unless animIni is still true.
					float timeRandom = Random.Range(idleTimerRandomCoefMin, idleTimerRandomCoefMax);
					idleTimer = Time.time + timeRandom;
					startIdleTimer = false;
				}
				
				if((idleAnimations && Time.time > idleTimer) || animIni == true)
				{
					if(selectIdle == false)
					{
						string[] idleAnimStates = new string[]
						{
							"idle_01",
							"Cowboy_idle2"
						};
						
						// The integer overload excludes the upper bound, so this yields 0 or 1.
						int randomIdle = Random.Range(0, 2);
						animIdleString = idleAnimStates[randomIdle];
						selectIdle = true;
						
						// Started by name so that walking can stop it with
						// StopCoroutine("SelectIdle").
						StartCoroutine("SelectIdle", anim[animIdleString].length);
					}
					anim.CrossFade(animIdleString);
				}
				
				// reactivate gesture timer
				if(!isWaitingGesture)
				{
					TimerToGesture();	
				}
				
				// check gesture timer
				bool calledFriends = false;
				// An enemy able to call friends suppresses the spin below; any pending DissableAI
				// is also cancelled while the enemy stands still.
				if(isNpc && enemy)
				{
					CancelInvoke("DissableAI");
					
					if(enemy.canCallFriends)
					{
						calledFriends = true;
					}
				}
				
				// play animations if we can
				if(weaponManager && 
					timerToGestureCtrl - Time.time < 0.0f && 
					isWaitingGesture && 
					weaponManager.WeaponsHidden() == false)
				{
					if(weaponType == Weapon.WEAPON_TYPE.REVOLVER 
						|| weaponType == Weapon.WEAPON_TYPE.DUAL_REVOLVER)
					{
						if(!calledFriends)
						{
							anim.CrossFade("Gira_Pistola");
							isWaitingGesture = false;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Holds selectIdle true for one full idle clip before another random idle may be chosen.
	/// </summary>
	IEnumerator SelectIdle(float sec)
	{
		yield return new WaitForSeconds(sec);
		selectIdle = false;
	}
	
	void OnDisable()
	{
		// Pending Invoke and InvokeRepeating calls are separate from coroutines and keep running.
		StopAllCoroutines();
	}
	
	void TimerToGesture()
	{
		timerToGestureCtrl = Time.time + timerToGesture;
		isWaitingGesture = true;
	}
	
	/// <summary>
	/// Disables the spin state and snaps the pistol bone to a fixed local yaw of 320 degrees.
	/// </summary>
	void StopGiraPistola()
	{
		girarPistolaAnimState.enabled = false;
		giroPistola.localRotation = Quaternion.Euler(0, 320, 0);
	}
	
	/// <summary>
	/// Resets the idle delay, the gesture deadline and the walk window that follows a shot.
	/// </summary>
	void FireWeapon()
	{
		startIdleTimer = true;
		TimerToGesture();
		timerToWalkCtrl = Time.time + timerToWalk;
		StopGiraPistola();
	}
	
	/// <summary>
	/// Plays the current weapon's walk clip for exactly one frame, then stops it, snapping the rig
	/// to that pose. It also resets the timers and shows the weapon on the next frame.
	/// </summary>
	IEnumerator AlignToShootAnim()
	{
		FireWeapon();
		StartCoroutine(ShowWeapon());
		
		string animToAlign = string.Empty;
		
		switch(weaponType)
		{
			case Weapon.WEAPON_TYPE.REVOLVER:
				animToAlign = "Camina_1Pistola_v2";
				break;
			case Weapon.WEAPON_TYPE.SHOTGUN:
				animToAlign = "Camina_Shotgun_v2";
				break;
			case Weapon.WEAPON_TYPE.GATTLING_GUN:
				animToAlign = "Camina_Gatling_v2";
				break;
			case Weapon.WEAPON_TYPE.MOLOTOV:
				animToAlign = "Camina_Molotov";
				break;
			case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
				animToAlign = "Camina_2Pistolas_v2";
				break;
		}
		
		anim.Play(animToAlign);
		yield return null;
		anim.Stop(animToAlign);
	}
	
	// all the weapons have one param (the result of weapon type), because shotgun has this param to control pump anim
	public void PlayWeaponFired(int param)
	{
		// A shot ends the start-up state, so idles then wait for idleTimer.
		animIni = false;
		
		// Cancels a pending alignment so that it cannot stop its clip after the shot has started.
		StopCoroutine("AlignToShootAnim");
		
		if(shootMolotov)
		{
			return;
		}
		
		FireWeapon();
		
		CancelInvoke("DissableAI");
		TimerToGesture();
		
		timerToWalkCtrl = Time.time + timerToWalk;
		// Example: a shot at t=8 makes a player ignore Damage until t=9.
		impactoTimer = Time.time + 1.0f;
		
		switch(weaponType)
		{
			case Weapon.WEAPON_TYPE.REVOLVER:
				// While walking, the revolver shot is cross-faded so the legs keep walking;
				// standing, it stops every other clip.
				if(walk)
				{
					anim.CrossFade("ShootGunUpperBody");
				}
				else
				{
					anim.Play("ShootGunUpperBody", PlayMode.StopAll);
				}
				break;
			
			case Weapon.WEAPON_TYPE.SHOTGUN:
				// The player's shotgun shot plays at quarter speed. An NPC plays it at full speed
				// and immediately queues the pump reload.
				if(!isNpc)
				{
					anim["ShootShotgunUpperBody"].speed = 0.25f;
					anim.Play("ShootShotgunUpperBody", PlayMode.StopAll);
				}
				else
				{
					anim["ShootShotgunUpperBody"].speed = 1.0f;
					anim.Play("ShootShotgunUpperBody", PlayMode.StopAll);
					anim.CrossFadeQueued("recarga_shotgun_upper", 0.3f, QueueMode.PlayNow);
				}
				break;
			
			case Weapon.WEAPON_TYPE.GATTLING_GUN:
				anim.Play("ShootGatlingUpperBody");
				
				// Each shot restarts a 0.3 s stop timer, so continuous fire keeps the clip running
				// and it stops 0.3 s after the last shot.
				CancelInvoke("StopGatling");
				Invoke("StopGatling", 0.3f);
				break;
			
			case Weapon.WEAPON_TYPE.MOLOTOV:
				anim.Play("ShootMolotovUpperBody", PlayMode.StopAll);
				break;
			
			case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
				// param 0 plays the right gun; any other value plays the left.
				if(param == 0)
				{
					anim.Play("Shoot2GunsRightUpperBody", PlayMode.StopAll);
				}
				else
				{
					anim.Play("Shoot2GunsLeftUpperBody", PlayMode.StopAll);
				}
				break;
			
		}
	}
	
	/// <summary>
	/// Runs only for the player. A dual revolver counts as reloading only when both pistols are,
	/// and its ammo counts come from the first pistol.
	/// </summary>
	void ReloadWeapon()
	{
		if(!isNpc)
		{
			bool reloading = false;
			int cartridgeSize, readyBulletCount;
			
			if(weaponType == Weapon.WEAPON_TYPE.DUAL_REVOLVER)
			{
				DualPistol dualPistol = (DualPistol)weaponManager.weapons[weaponManager.currentWeapon];
				
				if(dualPistol.pistols[0].Reloading && dualPistol.pistols[1].Reloading)
				{
					reloading = true;
				}
				
				cartridgeSize = dualPistol.pistols[0].cartridgeSize;
				readyBulletCount = dualPistol.pistols[0].readyBulletCount;
				
			}
			else
			{
				reloading = weaponScript.Reloading;
				
				cartridgeSize = weaponScript.cartridgeSize;
				readyBulletCount = weaponScript.readyBulletCount;
				
			}
			
			if(reloading && !reloadingIni)
			{
				reloadingIni = true;
				
				switch(weaponType)
				{
					case Weapon.WEAPON_TYPE.REVOLVER:
					case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
						anim.CrossFade("recarga_upper");
						break;
					
					case Weapon.WEAPON_TYPE.SHOTGUN:
						// The first pump clip starts 0.17 s before reloadDelay, clamped at 0, and
						// then repeats every reloadSpeed. With reloadDelay 0.5 it starts at 0.33
						// s.
						float time = weaponScript.reloadDelay - 0.17f;
						if(time < 0)
						{
							time = 0;
						}
						
						// Pump speed depends on uniqueID; any other ID keeps the current speed.
						switch(weaponScript.uniqueID)
						{
							case 0:
							case 1:
								anim["recarga_shotgun_upper"].speed = 1.5f;
								break;
							case 2:
								anim["recarga_shotgun_upper"].speed = 1.8f;
								break;
						}
						
						InvokeRepeating("ReloadShotgun", time, weaponScript.reloadSpeed);
						break;
				}
			}
			
			// Once the magazine is full, the pump repeats are cancelled and ReloadWeaponEnd is
			// scheduled 0.1 s before reloadSpeed. With reloadSpeed 0.6 that is after 0.5 s.
			if(cartridgeSize == readyBulletCount && reloadingIni)
			{
				// to keep synchronized "ReloadWeaponEnd"
				CancelInvoke("ReloadShotgun");
				
				float timeEnd = weaponScript.reloadSpeed - 0.1f;
				if(timeEnd < 0)
				{
					timeEnd = 0;
				}
				
				switch(weaponType)
				{
					case Weapon.WEAPON_TYPE.REVOLVER:
					case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
						Invoke("ReloadWeaponEnd", timeEnd);
						
						break;
						
					case Weapon.WEAPON_TYPE.SHOTGUN:
						Invoke("ReloadWeaponEnd", timeEnd);
						break;
				}
				
				reloadingIni = false;
			}
		}
	}
	
	void ReloadShotgun()
	{
		anim.Play("recarga_shotgun_upper");
	}
	
	/// <summary>
	/// Disables the upper-body reload states and, unless the weapon is firing, re-aligns to the
	/// weapon pose.
	/// </summary>
	void ReloadWeaponEnd()
	{
		for(int i=0; i < reloadStatesLength; i++)
		{
			reloadStates[i].enabled = false;
		}
		
		if(!weaponScript.IsShooting())
		{
			StartCoroutine("AlignToShootAnim");
		}
	}
	
	IEnumerator ShowWeapon()
	{
		yield return null;
		
		weaponManager.ShowCurrentWeapon();
	}
	
	IEnumerator HideWeapon()
	{
		yield return null;
		
		weaponManager.HideAllWeapons();
	}
	
	void StopGatling()
	{
		anim.Stop("ShootGatlingUpperBody");
	}
	
	/// <summary>
	/// Blocks PlayWeaponFired for the throw clip length minus 0.13 s, waits one more frame, then
	/// re-aligns to the weapon pose.
	/// </summary>
	public IEnumerator PlayShootMolotovAnim()
	{
		shootMolotov = true;
		
		CancelInvoke("DissableAI");
		anim.Play("ShootMolotovUpperBody", PlayMode.StopAll);
		
		yield return new WaitForSeconds(anim["ShootMolotovUpperBody"].length - 0.13f);
		
		shootMolotov = false;
		
		yield return null;
		
		StartCoroutine("AlignToShootAnim");
	}
	
	/// <summary>
	/// Plays the melee clip for the weapon type, with none for other types. After 0.35 s it opens a
	/// 0.14 s window in which Update pushes the player forward.
	/// </summary>
	public IEnumerator PlayHitWithMelee()
	{
		switch(weaponType)
		{
			case Weapon.WEAPON_TYPE.REVOLVER:
			case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
				anim.Play("Cowboy_Cachazo", PlayMode.StopAll);
				break;
			case Weapon.WEAPON_TYPE.SHOTGUN:
				anim.Play("Cowboy_CachazoShotgun", PlayMode.StopAll);
				break;
		}
		
		yield return new WaitForSeconds(0.35f);
		
		meleeHitTimer = Time.time + 0.14f;
		yield return new WaitForSeconds(meleeHitTimer);
	}
	
	/// <summary>
	/// Disables every walk state and stops footprints.
	/// </summary>
	public void StopToWalk()
	{
		for(int i=0; i < walkStatesLength; i++)
		{
			walkStates[i].enabled = false;
		}
		
		StopFootPrints();
	}
	
	IEnumerator Damage()
	{
		// The player reacts only after impactoTimer, so it does not react within a second of its
		// own shot; NPCs always react.
		if(!isNpc && Time.time > impactoTimer || isNpc)
		{
			int index = Random.Range(0, 2);
			
			string[] animDamage = new string[]
			{
				"Impacto_Delate",
				"Impacto_Atras"
			};
			
			anim.CrossFade(animDamage[index]);
			// After the impact clip ends, the hat and waist bones are put back to a fixed local
			// pose, and any alignment is stopped.
			yield return new WaitForSeconds(anim.GetClip(animDamage[index]).length);
			
			sombrero.localPosition = new Vector3(0, 0.28929f, 0);
			sombrero.localRotation = Quaternion.identity;
			waist.localRotation = Quaternion.identity;
			
			StopCoroutine("AlignToShootAnim");
		}
		
		// if enemy waiting to be alert when you shoot near him
		CancelInvoke("DissableAI");
	}
	
	void StopMoving()
	{
		anim.CrossFade("Cowboy_idle2");
	}
	
	/// <summary>
	/// The player cancels shotgun pumps and cross-fades to the death clip; an NPC just stops all
	/// animation.
	/// </summary>
	void Die()
	{
		// npc dies instantly
		if(!isNpc)
		{
			CancelInvoke("ReloadShotgun");
			
			anim.CrossFade("Muerte_01", 0.3f, PlayMode.StopAll);
		}
		else
		{
			anim.Stop();
		}
	}
	
	/// <summary>
	/// Disables the Enemy behaviour. Walking, shooting, taking damage and standing still as an
	/// enemy each cancel a pending call to this.
	/// </summary>
	void DissableAI()
	{
		enemy.enabled = false;
	}
	
	/// <summary>
	/// Marks footprints as active so that Update does not start another repeat while this one runs.
	/// </summary>
	void DrawFootPrints()
	{
		drawingFootPrints = true;
		characterPointers.characterGroundFX.RenderFootPrint();
	}
	
	public void StopFootPrints()
	{
		CancelInvoke("DrawFootPrints");
		drawingFootPrints = false;
	}
}
