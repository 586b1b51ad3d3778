using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

///<summary>
///Controls the Movement and rotation of the player character, both in Game Screen and Crypt exploration.
///</summary>
public class PlayerController : MonoBehaviour
{
	//MOVEMENT
	public float movementSpeed = 5.0f;
	private Transform playerTransform;
	private CharacterController playerCharacterController;
	private Vector3 playerMovement;
	private Vector3 lastFacingDirection;
	private Vector3 facingDirection;

	//ROTATION
	public float rotationSpeed = 10.0f;
	private bool strafeMode;
	private bool combatMode;
	private bool lateralMovement;
	private float lateralMovementAngle;
	private bool spineTwist;
	private float spineTwistAngle;
	private float targetSpineTwistAngle;
	private float aimAngleOffset;
	/// <summary>
	/// Sway amplitude in degrees on the spine's z axis, applied in LateUpdate.
	/// </summary>
	private float maxLateralAngle = 5;
	/// <summary>
	/// This is the Sin frequency in radians per second. At 20, one sway cycle lasts about 0.31 s.
	/// </summary>
	private float lateralSpineMovementSpeed = 20;
	private float maxSpineTwistAngle = 75;
	private float dampedTwistSpeed;
	private float combatModeResetTimeout = 2;

	//JOYSTICK REFERENCES
	public VirtualJoystick movementJoystick;
	public VirtualJoystick fireJoystick;
	private bool fireJoystickDirectionEnabled = true;
	
	//AIM
	public GameObject aim;
	
	/// <summary>
	/// Added to movementSpeed. With speed 5 and modifier 1.5, full stick gives 6.5 units/s.
	/// </summary>
	private float movementSpeedModifier = 0.0f;
	private float originalSpeed;
	private bool rotating;

	///<summary>
	///Exit timeout for strafe mode, gets activated when character is already in strafe mode
	///</summary>
	public float strafeModeExitTimeout = 1.0f;

	///<summary>
	///Exit timeout for strafe mode, gets activated when user fires a grenade
	///Should be higher than strafeModeExitTimeout since it should be active for a few seconds. Otherwise user can't see his own health bar.
	///</summary>
	public float grenadeStrafeExitTimeout = 2.0f;	

	public bool showHudOnStart = true;

	//Fields for speed upgrades
	public int playerSpeedLevel; //current speed level of the player
	public int maxPlayerSpeedLevel; //max upgrade level
	public bool showLevelInUpgradeSceen;
	public PlayerSpeedUpgradeSettings[] speedUpgradeSettings;
	public bool loadSpeedlevel;
	public CharacterPointers characterPointers;

	//Ground FX
	private bool drawingFootPrints;
	private bool isMoving;
	
	public bool InCombatMode
	{
		get
		{
			return combatMode;
		}
	}	

	public void SetCharacterPointers( CharacterPointers charPointers )
	{
		this.characterPointers = charPointers;
	}

	public void SetAimAngleOffset( float angle )
	{
		aimAngleOffset = angle;
	}

	void Awake()
	{
		combatMode = false;
	}
	
	// Use this for initialization
	void Start () 
	{
		if( !characterPointers )
		{
			characterPointers = GetComponent<CharacterPointers>();
		}
		if( characterPointers )
		{
			playerTransform = characterPointers.characterTransform;;
			playerCharacterController = characterPointers.characterController;
		}
		else
		{
			playerTransform = this.transform;
			playerCharacterController = (CharacterController) GetComponent( typeof( CharacterController ) );
		}
		lastFacingDirection = this.transform.forward;
		// The HUD joysticks always replace whatever was assigned in the inspector.
		movementJoystick = GlobalPointers.Instance.playerHUD.moveJoystick;
		fireJoystick = GlobalPointers.Instance.playerHUD.fireJoystick;

		//Just disables the aimbar:
		if( aim )
		{
			aim.SetActiveRecursively( false );
		}
		
		// In the editor the saved speed level is loaded only when loadSpeedlevel is set. Builds
		// always load it.
		if( Application.isEditor )
		{
			if( loadSpeedlevel )
			{
				playerSpeedLevel = LoadSaveController.Instance.gameData.speedLevel;
			}
		}
		else
		{
			playerSpeedLevel = LoadSaveController.Instance.gameData.speedLevel;
		}
		
		// This must come after the level is known, so that originalSpeed captures the upgraded
		// speed.
		UpgradeSpeed();
	}
	
	// Update is called once per frame
	void Update () 
	{
		float x = 0.0f;
		float y = 0.0f;
		Boolean characterInMotion = false;
		usingArrowFire = false;
		//========================
		//Process movement input
		//========================
		x = movementJoystick.JoystickDirection.x;
		y = movementJoystick.JoystickDirection.y;
		
		playerMovement.x = x;
		playerMovement.y = 0.0f; //always movement on the floor plane
		// The stick's vertical axis maps to world z, so forward on the stick moves along +z.
		playerMovement.z = y;
		
		//In strafe mode but the user isn't firing, exit strafe mode
		if( strafeMode && !movementJoystick.JoystickPressed && !fireJoystick.JoystickPressed && !characterInMotion && fireJoystickDirectionEnabled )
		{			
			spineTwist = true;
			targetSpineTwistAngle = 0.0f;
			strafeMode = false;		
			CancelInvoke("ExitStrafeMode");
		}
		
		//===========================
		//Check if something is moving the character
		//===========================
		if( !strafeMode )
		{
			// Outside strafe mode the character faces where it moves. In strafe mode the facing
			// follows the fire direction instead.
			facingDirection = playerMovement;
		}	
		if( movementJoystick.JoystickMagnitude != 0
			|| characterInMotion )
		{
			playerMovement *= ( !characterInMotion ) ? movementJoystick.JoystickMagnitude : Mathf.Sqrt( x * x + y * y );
			if( strafeMode )
			{
				lateralMovement = true;
			}
		}		
		else
		{
			lateralMovement = false;
		}
		// For example, half stick (0.5) at speed 5 with no modifier moves 2.5 units/s.
		playerMovement *= ( movementSpeed + movementSpeedModifier );

		//Arrow key fire input
		Vector2 arrowFireInput = Vector2.zero;

		//============================================================================================
		//Twist the torso toward the fire direction
		//============================================================================================
		if( ( fireJoystick && fireJoystick.JoystickPressed ) || usingArrowFire )
		{
			Vector3 fireDirection = Vector3.zero;
			if( !usingArrowFire )
			{
				fireDirection = new Vector3( fireJoystick.JoystickDirection.x, 0, fireJoystick.JoystickDirection.y );
			}
			else
			{
				fireDirection = new Vector3( arrowFireInput.x, 0.0f, arrowFireInput.y );
			}
			// A fire stick held at its centre gives a zero direction. That does not start
			// strafing, and the spine then falls back to the character's forward.
			if( fireDirection != Vector3.zero )
			{
				ActivateStrafeMode( strafeModeExitTimeout );			
			}
			
			//Set the spine direction to change the flamethrower direction:
			if( characterPointers )
			{
				characterPointers.SpineDiretion = fireDirection;
				if( fireDirection == Vector3.zero )
				{
					characterPointers.SpineDiretion = characterPointers.characterTransform.forward;
				}
			}
			targetSpineTwistAngle = Vector3.Angle( playerTransform.forward, fireDirection ) * Angle.AngleDir( playerTransform.forward, fireDirection, playerTransform.up ); 
			
			//Hack: add different value for each type of weapon to make up for animation rotation offset
			if( characterPointers )
			switch( characterPointers.weaponManager.weapons[ characterPointers.weaponManager.currentWeapon ].weaponTYPE )
			{
				case Weapon.WEAPON_TYPE.REVOLVER:
					aimAngleOffset = -20;
					break;
				case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
					aimAngleOffset = 5;
					break;
				case Weapon.WEAPON_TYPE.SHOTGUN:
					aimAngleOffset = 15;
					break;
				case Weapon.WEAPON_TYPE.GATTLING_GUN:
					aimAngleOffset = 10;
					break;
				default:
					aimAngleOffset = 0.0f;
					break;
			}
			
			// The weapon offset counts toward the 75° limit. A 65° aim with the shotgun gives 80°,
			// which turns the whole body instead of the spine.
			targetSpineTwistAngle += aimAngleOffset;
			
			//When the twist would exceed the maximum spine angle, turn the whole character instead
			if( Mathf.Abs( targetSpineTwistAngle ) > maxSpineTwistAngle )
			{
				facingDirection = fireDirection;
			}
			else if( Time.timeScale > 0)	//Stop rotating when paused, otherwise the fire joystick keeps turning the character while in the shop
			{
				spineTwistAngle = targetSpineTwistAngle;
				spineTwist = true;
			}
		}
		else if (Time.timeScale > 0) //Stop rotating when paused, otherwise the fire joystick keeps turning the character while in the shop
		{
			//If not firing, keep the spine at the target angle
			spineTwistAngle = targetSpineTwistAngle;
		}

		//=========================
		//Process Rotation of the character
		//=========================
		if( facingDirection != playerTransform.forward
			&& facingDirection != Vector3.zero )
		{
			rotating = true;
			// This eases rather than turning at a fixed rate. At 60 fps with rotationSpeed 10,
			// each frame covers about 17% of the remaining angle.
			playerTransform.rotation = Quaternion.Slerp( playerTransform.rotation, Quaternion.LookRotation( facingDirection ), Time.deltaTime * rotationSpeed );
			lastFacingDirection = facingDirection;
		}
		else
		{
			rotating = false;
		}

		//=======================
		//Move the CharacterController
		//=======================
		bool isMovingOnEditor = false;
		// Off iPhone, any nonzero axis counts as movement, even without a pressed stick.
		if( Application.platform != RuntimePlatform.IPhonePlayer )
		{
			if( x != 0.0f || y != 0.0f )
			{
				isMovingOnEditor = true;
			}
		}
		// The character also moves while airborne, so the downward term still applies.
		if( movementJoystick.JoystickPressed || characterInMotion || isMovingOnEditor || !playerCharacterController.isGrounded )
		{
			// y is reset to zero each frame, so this downward term does not build up across
			// frames.
			playerMovement.y -= 20.0f * Time.deltaTime;
			playerCharacterController.Move( playerMovement * Time.deltaTime );
			isMoving = true;
		}
		else
		{
			isMoving = false;
		}
	}

	/// <summary>
	/// This runs after animation, so these spine angles override the animated pose for the frame.
	/// </summary>
	void LateUpdate()
	{
		if( !characterPointers )
		{
			return;
		}
		Vector3 spineEulerAngles = characterPointers.spineTransform.localEulerAngles;
		//Added lateralMovement so rotation is not applied on still animation( like shooting ) which is ver ugly
		if( lateralMovement )
		{
			lateralMovementAngle = Mathf.Sin( Time.time * lateralSpineMovementSpeed ) * maxLateralAngle;
			spineEulerAngles.z = lateralMovementAngle;
		}
		if( spineTwist )
		{
			spineEulerAngles.y = spineTwistAngle;
		}
		//If the character is still, but is moving the hands eg: by firing the hamburger, adjust the torso so it points into the direction of the hands:
		if( rotating )
		{
			Vector3 direction = new Vector3( fireJoystick.JoystickDirection.x, 0, fireJoystick.JoystickDirection.y );
			Quaternion quat = Quaternion.Euler( 0, aimAngleOffset, 0 );
			direction.Normalize();
			direction = quat * direction;
			spineEulerAngles.y = Vector3.Angle( playerTransform.forward, direction ) * Angle.AngleDir( playerTransform.forward, direction, playerTransform.up );

		}

		characterPointers.spineTransform.localEulerAngles = spineEulerAngles;
	}

	/// <summary>
	/// Each call restarts the 2-second timer, so combat mode ends 2 s after the last call.
	/// </summary>
	public void StartCombatMode()
	{
		combatMode = true;
		CancelInvoke("StopCombatMode");
		Invoke( "StopCombatMode", combatModeResetTimeout );
	}

	//This is used when in Live fights, to keep the speedbar while not in strafe mode
	public void StopCombatMode()
	{
		combatMode = false;
	}
	
	/// <summary>
	/// Returns horizontal velocity only. It returns zero when the controller did not move this
	/// frame.
	/// </summary>
	public Vector3 GetPlayerMovement()
	{
		if( playerCharacterController == null || !isMoving )
		{
			return Vector3.zero;
		}
		
		
		Vector3 playerVelocity = playerCharacterController.velocity;
		playerVelocity.y = 0;
			
		return playerVelocity;
	}

	public Vector3 GetFacingDirection()
	{
		return lastFacingDirection;
	}

	public void SetFacingDirection( Vector3 direction )
	{
		// A flat direction keeps LookRotation from pitching the character.
		direction.y = 0;
		this.facingDirection = direction;
	}

	public void EnableFireJoystick()
	{
		fireJoystickDirectionEnabled = true;
		GlobalPointers.Instance.playerHUD.fireJoystick.Show();
	}

	public void DissableFireJoystick()
	{
		fireJoystickDirectionEnabled = false;
		GlobalPointers.Instance.playerHUD.fireJoystick.Hide();
	}

	public void SetMovementSpeed( float speed )
	{
		this.movementSpeed = speed;
	}

	public void SetMovementSpeedModifier( float offset )
	{
		movementSpeedModifier = offset;
	}


	//Y axis is not twisted when ending strafing
	public void ExitStrafeMode()
	{
		strafeMode = false;

		targetSpineTwistAngle = 0.0f;
	}

	//ActivateStrafeMode is responsible for deactivating it (after a delay, of course), but we can cancel it with ExitStrafeMode if necessary
	public void ActivateStrafeMode( float timeout )
	{
		if( strafeMode )
		{
			CancelInvoke( "ExitStrafeMode" );
		}
		
		Invoke( "ExitStrafeMode", timeout  );
		strafeMode = true;
	}

	private void MolotovFired()
	{
		ActivateStrafeMode( grenadeStrafeExitTimeout );
	}

	//Methods for player speed upgrades
	public int GetSpeedUpgradeCost()
	{
		// playerSpeedLevel indexes speedUpgradeSettings and must be below its Length.
		return speedUpgradeSettings[ playerSpeedLevel ].upgradeCost;
	}

	public int GetSpeedUpgradeStarCost()
	{
		return speedUpgradeSettings[ playerSpeedLevel ].upgradeCostStars;
	}

	public string GetUpgradeDescription()
	{
		if( speedUpgradeSettings[ playerSpeedLevel ].upgradeDesc != null )
		{
			return speedUpgradeSettings[ playerSpeedLevel ].upgradeDesc.text;
		}
		return string.Empty;
	}

	public void UpgradeSpeed()
	{

		// If the level is out of range, the current movementSpeed is kept.
		if( speedUpgradeSettings != null && speedUpgradeSettings.Length > 0 && speedUpgradeSettings.Length > playerSpeedLevel )
		{
			movementSpeed = speedUpgradeSettings[ playerSpeedLevel ].speed;
		}
		originalSpeed = movementSpeed;
	}

	public bool HasMoreUpgrades()
	{
		// With 4 entries, levels 0 to 2 return true and level 3 returns false.
		return ( (speedUpgradeSettings.Length - 1) <= playerSpeedLevel ) ? false : true;
	}

	public bool IsStrafeMode
	{
		get{ return strafeMode; }
	}

	void DrawFootPrints()
	{
		drawingFootPrints = true;
		characterPointers.characterGroundFX.RenderFootPrint();
	}
	
	public bool usingArrowFire = false;
	/// <summary>
	/// Speed drops to 65% for 0.7 s, for example from 5 to 3.25. It is then restored from
	/// originalSpeed, not from the speed in use before the hit.
	/// </summary>
	IEnumerator HitWithProjectile(ProjectileHitInfo projectileInfo)
	{
	    movementSpeed = originalSpeed * .65f;
		yield return new WaitForSeconds(.7f);
		movementSpeed = originalSpeed;
	}
}
