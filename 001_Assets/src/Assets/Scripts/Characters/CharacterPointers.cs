using UnityEngine;

///<summary>
///Character pointers class - pointers are grouped in this class and are used by the playercontroller to enable shared usage of common elements.
///Also holds core scripts necessary for character behaviour. Handles torso twist when shooting,
///</summary>
public class CharacterPointers : MonoBehaviour
{
	public GameObject characterGameObject;
	public Transform characterTransform;
	public Transform waistTransform;
	public Transform spineTransform;
	public Transform leftClavicle;
	public Transform rightClavicle;

	public Renderer interiorSombreroRenderer;
	
	public CharacterAnimation characterAnimation;
	public AnimationController animationController;
	
	public Enemy enemyAIScript;
	public AINpc aiNPC;
	public PlayerController playerController;
	public EnemyController enemyController;
	public Health healthScript;
	public RadarTargetController targetController;
	public CharacterDeath charDeathScript;
	public AIFollow aiFollow;

	public Seeker seeker;
	
	public WeaponManager weaponManager;

	public Actor actor;

	public CharacterController characterController;
	public CharacterGroundFX characterGroundFX;
	
	public Rigidbody characterRigidbody;

	public Renderer characterRenderer;
	
	public Camera faceCamera;
	private Transform faceCameraTransform;
	private Vector3 faceCameraDefaultPos;
	private Vector3 faceCameraDefaultRotation;
	
	//Not always used:
	public Transform[] attachmentPoints;
	private LayerMask characterLayerMask;
	
	//SPINE BEHAVIOUR
	private bool spineTargetYAngleSet;
	private float spineTargetYAngle;
	private float spineYAngle;
	
	private float dampedTwistSpeed;

	//NEW CODE TO ONLY ALLOW TWIST IN CERTAIN DIRECTION:
	//LEFT CLAVICLE
	private bool rightArmTargetYAngleSet;
	private float rightArmTargetYAngle;

	private bool leftArmTargetYAngleSet;
	private float leftArmTargetYAngle;

	//For debugging.
	private Vector3 debugRay;

	///<summary>
	///Kinematic rigidbodies add 50% producivity process boost by addind rigidbody instead of character controller and replacing enemyAI with simple a simple one which uses WASD directional navigation.
	///Big hardware boost in terms of gpu and cpu usage
	///</summary>
	private bool replaceCharacterControllerOnEnemies = false;
	
	private Vector3 spineDirection;

	public Vector3 SpineDiretion
	{
		get
		{
			return spineDirection;
		}
		set
		{
			spineDirection = value;
		}
	}
	
	/// <summary>
	/// Runs before any Start, so the face camera's local pose saved here is what ResetFaceCamera
	/// later restores. faceCamera must be assigned in the inspector.
	/// </summary>
	void Awake()
	{
		faceCameraTransform = faceCamera.GetComponent<Transform>();
		faceCameraDefaultPos = faceCameraTransform.localPosition;
		faceCameraDefaultRotation = faceCameraTransform.localEulerAngles;
		
		//Replaces character controller with rigidbody ( for enemies only )
		if( replaceCharacterControllerOnEnemies && !characterRigidbody && !playerController  )
		{
			characterRigidbody = gameObject.AddComponent< Rigidbody>();
			// All three rotation axes are frozen so physics never tips the character over; turning
			// stays under script control.
			characterRigidbody.constraints = RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX; 
			CapsuleCollider charControllerCollider = gameObject.AddComponent<CapsuleCollider>();
			// The capsule copies the controller's height, so it has to be read before the
			// controller is destroyed below.
			charControllerCollider.height = characterController.height;
			Destroy( characterController );
		}

		debugRay = new Vector3();
	}
	
	void Start()
	{
		// The int-to-LayerMask conversion stores the layer index itself as the mask value, so
		// layer 8 is held as 8.
		characterLayerMask = characterRenderer.gameObject.layer;
	}
	
	/// <summary>
	/// Unity calls Reset when the component is first added or reset in the inspector, so the
	/// pointers fill themselves in.
	/// </summary>
	void Reset()
	{
		SetPointers();
	}
	
	//Searches for GameObjects with the placement of the scripts used. The very fact the scripts are by default configured correctly
	//Saves time when clicking on all the pointers and assigning them manually
	[ContextMenu( "Set Pointers" )]
	void SetPointers()
	{
		if( !characterGameObject )
		{
			characterGameObject = gameObject;
		}
		
		if( !characterTransform )
		{
			characterTransform = GetComponent<Transform>();
		}
		
		if( !characterAnimation )
		{
			characterAnimation = GetComponent<CharacterAnimation>();
			if( characterAnimation )
			{
				characterAnimation.characterPointers = this;
			}
		}
		
		
		if( !animationController )
		{
			animationController = GetComponent<AnimationController>();
		}
		
		if( !enemyAIScript )
		{
			enemyAIScript = GetComponent<Enemy>();
			if( enemyAIScript )
			{
				enemyAIScript.SetCharacterPointers( this );
			}
		}
		
		if( !aiNPC )
		{
			aiNPC = GetComponent<AINpc>();
			if( aiNPC )
			{
				aiNPC.SetCharacterPointers( this );
			}
		}
		
		if( !playerController )
		{
			playerController = GetComponent<PlayerController>();
			if( playerController )
			{
				playerController.SetCharacterPointers( this );
			}
		}

		if( !enemyController )
		{
			enemyController = GetComponent<EnemyController>();
			if( enemyController )
			{
				enemyController.SetCharacterPointers( this );
			}
		}

		if( !healthScript )
		{
			healthScript = GetComponent<Health>();
			if( healthScript )
			{
				healthScript.SetCharacterPointers( this );
			}
		}
		
		if( !targetController )
		{
			targetController = GetComponent<RadarTargetController>();
		}
		

		if( !charDeathScript )
		{
			charDeathScript = GetComponent<CharacterDeath>();
			if( charDeathScript )
			{
				charDeathScript.SetCharacterPointers( this );
			}
		}

		if( !aiFollow )
		{
			aiFollow = GetComponent<AIFollow>();
			if( aiFollow )
			{
				aiFollow.SetCharacterPointers( this );
			}
		}

		if( !seeker )
		{
			seeker = GetComponent<Seeker>();
		}
		
		if( !weaponManager )
		{
			weaponManager = GetComponent<WeaponManager>();
			if( weaponManager )
			{
				weaponManager.SetCharacterPointers( this );
			}
		}

		if( !actor )
		{
			actor = GetComponent<Actor>();
			if( actor )
			{
				actor.SetCharacterPointers( this );
			}
		}

		if( !characterController )
		{
			characterController = GetComponent<CharacterController>();
		}
	}
	
	//Desparate attempt to avoid leaks - no effect so far
	void OnDestroy()
	{
		characterGameObject = null;
		characterTransform = null;
		characterAnimation = null;
		animationController = null;
		enemyAIScript = null;
		playerController = null;
		enemyController = null;
		healthScript = null;
		targetController = null;
		charDeathScript = null;
		aiFollow = null;
		seeker = null;
		weaponManager = null;
		actor = null;
		characterController = null;
	}
	
	public LayerMask GetCharacterLayerMask()
	{
		return characterLayerMask;
	}
	
	///<summary>
	///Change the camera within the characters eyes during BOSS mode
	///</summary>
	public void SetFaceCameraPosition( Vector3 localPosition, Vector3 localEulers )
	{
		faceCameraTransform.localPosition = localPosition;
		faceCameraTransform.localEulerAngles = localEulers;
	}
	
	public void ResetFaceCamera()
	{
		faceCameraTransform.localPosition = faceCameraDefaultPos;
		faceCameraTransform.localEulerAngles = faceCameraDefaultRotation;
	}
	
	///<summary>
	///Torso twisting when shooting. Try not to use
	///</summary>
	public void SetSpineYAngle( float angle )
	{
		spineTargetYAngle = angle;
		spineTargetYAngleSet = true;
	}

	///<summary>
	///Orients the torso right or left. Try not to use
	///</summary>
	public void SetSpineYAngle( Vector3 direction )
	{
		// Vector3.Angle is unsigned (0 to 180). The AngleDir factor about the world up axis gives
		// it a side.
		spineTargetYAngle = Vector3.Angle(  spineTransform.forward, direction ) * Angle.AngleDir( spineTransform.forward, direction, Vector3.up );
	
		SetSpineYAngle( spineTargetYAngle );
	}
	
	public void SetRightArmYAngle( float angle )
	{
		rightArmTargetYAngle = angle;
		rightArmTargetYAngleSet = true;
	}
	
	public void SetRightArmYAngle( Vector3 direction )
	{
		// For some reason '-rightClavicle.up' works with shotgun, but not revolver
		rightArmTargetYAngle = Vector3.Angle(  spineTransform.forward, direction ) * Angle.AngleDir( spineTransform.forward, direction, -rightClavicle.up );
		// For example, a measured angle of 30 is stored as 180 + 30 - 10 = 200. The float overload
		// overwrites the value computed above.
		SetRightArmYAngle( 180 + rightArmTargetYAngle - 10);
	}
	
	//This is only triggered when firing gattling gun it seems, which means should only be used to override left shoulder
	public void AimRightHand ( Vector3 targetPosition )
	{
		Vector3 direction = targetPosition - rightClavicle.position;
		// This keeps the same scaled ray that is drawn below.
		debugRay = direction * 14;
		// The ray is drawn only in debug builds.
		if( UnityEngine.Debug.isDebugBuild )
		{
			UnityEngine.Debug.DrawRay (rightClavicle.position, direction * 14, Color.green );
		}
		SetRightArmYAngle( direction.normalized );
	}
	
	public void SetLefttArmYAngle( float angle )
	{
		leftArmTargetYAngle = angle;
		leftArmTargetYAngleSet = true;
	}
	
	public void SetLefttArmYAngle( Vector3 direction )
	{
		// Unlike the right arm, this angle is measured from the left clavicle's own forward, with
		// the down axis setting the side.
		leftArmTargetYAngle = Vector3.Angle(  leftClavicle.forward, direction ) * Angle.AngleDir( leftClavicle.forward, direction, Vector3.down );
		
		SetLefttArmYAngle( leftArmTargetYAngle );
	}
	
	/// <summary>
	/// This clears only the flag. The stored angle stays until the next Set call replaces it.
	/// </summary>
	public void RightArmYAngleReset()
	{
		rightArmTargetYAngleSet = false;
	}
	
	public void LeftArmYAngleReset()
	{
		leftArmTargetYAngleSet = false;
	}

	///<summary>
	///Called by CharacterAnimation to order torso twisting
	///</summary>
	public void SetTargetBoneAngle( float angle, CharacterBone bone )
	{
		switch ( bone )
		{
		case CharacterBone.LEFT_CLAVICLE_Y:
			SetLefttArmYAngle(angle);
			break;
		case CharacterBone.RIGHT_CLAVICLE_Y:
			SetRightArmYAngle(angle);
			break;
		case CharacterBone.NONE:
			break;
		}
	}
	
	///<summary>
	///Called by CharacterAnimation to order torso twisting
	///</summary>
	public void SetTargetBoneAngle( Vector3 direction, CharacterBone bone )
	{
		switch ( bone )
		{
		case CharacterBone.LEFT_CLAVICLE_Y:
			SetLefttArmYAngle( direction );
			break;
		case CharacterBone.RIGHT_CLAVICLE_Y:
			SetRightArmYAngle( direction );
			break;
		case CharacterBone.NONE:
			break;
		}
	}

	/// <summary>
	/// This clears only the flag, so the last target angle is kept.
	/// </summary>
	public void ResetBone( CharacterBone bone )
	{
		switch ( bone )
		{
		case CharacterBone.LEFT_CLAVICLE_Y:
			LeftArmYAngleReset();
			break;
		case CharacterBone.RIGHT_CLAVICLE_Y:
			RightArmYAngleReset();
			break;
		}
	}
}
