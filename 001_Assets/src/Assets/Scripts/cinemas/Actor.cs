/*
 * Puts a character under scripted cinema control and hands it back afterwards. Awake caches the
 * character's components, preferably from a CharacterPointers hub, and records the starting
 * position, facing, AI follow speed and skin quality. ActorInit disables AI, health, pathfinding
 * and radar targeting and hides weapons. During the scene, scripts call the movement, look-at and
 * animation methods, and ActorReset restores what was recorded and re-enables the components.
 * Repeating animations and footprints run through InvokeRepeating by method name, and the virtual
 * animation hooks are empty here so that subclasses can fill them.
 */
using UnityEngine;

public class Actor : MonoBehaviour {
	
	public float lookAtSpeed = 1.0f;
	/// <summary>
	/// The setter ignores zero or negative values and keeps the previous speed, but the public
	/// field can still be set directly in the inspector.
	/// </summary>
	public float LookAtSpeed {
		get { return lookAtSpeed; }
		set {
			if(value > 0)
				lookAtSpeed = value;
		}
	}	
	
	public bool resetPositionOnCinemaEnd = false;
	/// <summary>
	/// When false, ActorReset stops after restoring skin quality, the sombrero renderer and
	/// position, and leaves AI, health and weapons as the cinema left them.
	/// </summary>
	public bool resetOnCinemaEnd = true;
	public bool hideWeaponsOnAwake = false;
	public bool hideWeaponsOnCinemaStart = true;
	
	public SkinnedMeshRenderer meshRenderer;	
	
	protected Transform myTransform;
	protected GameObject messageListener;
	protected bool smoothLookAt;
	protected Transform smoothLookAtTarget;
	protected AnimationController animController;
	protected WeaponManager weaponManager;
	protected CharacterAnimation charAnimation;
	protected float animationRepeatFrequency;
	protected int animationRepeatID;
	protected string animationRepeatName;
	protected Enemy enemyScript;
	protected EnemyController enemyController;
	protected Health healthScript;
	protected AIPathFinding pathfinding;
	protected RadarTargetController targetController;
	protected CharacterDeath charDeathScript;
	protected AIFollow aiFollow;
	private SkinQuality startingSkinQuality;
	private float startingMidMapBias;
	
	/// <summary>
	/// Update turns the actor toward a look-at target only while this is true, and Start runs
	/// ActorInit automatically when it is set.
	/// </summary>
	public bool cinemaMode = false;
	/// <summary>
	/// Holds the AI follow speed captured in Awake; StartAIFollow may overwrite aiFollow.speed, and
	/// ActorReset writes this value back.
	/// </summary>
	private float speedAIFollowIni = 0.0f;
	private Vector3 actorInitialPosition;
	private Vector3 actorInitialOrientation;
	
	/// <summary>
	/// The first DrawFootPrints call sets this and StopMoving clears it, so StartAIFollow does not
	/// start a second footprint repeat while one is running.
	/// </summary>
	private bool drawingFootPrints = false;
	
	public bool persistent = false;
	
	public bool endOnIdle = false;
	
	public bool lowQualityOnAwake = false;
	
	public CharacterPointers characterPointers;
		
	public void SetCharacterPointers(CharacterPointers charPointers) {		
		characterPointers = charPointers;
	}
	
	[ContextMenu("SetCharacterPointers")]
	protected void GetCharacterPointers() {
		characterPointers = GetComponent<CharacterPointers>();
	}
	
	void Awake () {		
		// The hub may come from the inspector or from SetCharacterPointers; otherwise it is
		// fetched from this GameObject.
		if(!characterPointers)
			GetCharacterPointers();
		
		// With a hub, pathfinding is not assigned, so ActorInit and ActorReset leave AIPathFinding
		// alone; without a hub, every reference comes from this GameObject.
		if(characterPointers) {
			myTransform = characterPointers.characterTransform;
			animController = characterPointers.animationController;
			weaponManager = characterPointers.weaponManager;
			enemyScript = characterPointers.enemyAIScript;
			enemyController = characterPointers.enemyController;
			healthScript = characterPointers.healthScript;	
			targetController = characterPointers.targetController;
			charDeathScript = characterPointers.charDeathScript;
			charAnimation = characterPointers.characterAnimation;
			aiFollow = characterPointers.aiFollow;
			
		}
		else {
			myTransform = GetComponent<Transform>();
			animController = GetComponent<AnimationController>();
			weaponManager = GetComponent<WeaponManager>();
			enemyScript = GetComponent<Enemy>();
			enemyController = GetComponent<EnemyController>();
			healthScript = GetComponent<Health>();
			pathfinding = GetComponent<AIPathFinding>();
			targetController = GetComponent<RadarTargetController>();
			charDeathScript = GetComponent<CharacterDeath>();
			charAnimation = GetComponent<CharacterAnimation>();
			aiFollow = GetComponent<AIFollow>();
		}
		
		if(aiFollow)
			speedAIFollowIni = aiFollow.speed;
		
		if(meshRenderer)
			startingSkinQuality = meshRenderer.quality;
	
		if(myTransform) {
			actorInitialPosition = myTransform.position;
			actorInitialOrientation = myTransform.forward;
		}		
		
		// The interior sombrero renderer starts hidden here; ActorInit shows it and ActorReset
		// hides it again.
		if(lowQualityOnAwake && characterPointers && characterPointers.interiorSombreroRenderer)
			characterPointers.interiorSombreroRenderer.enabled = false;
		
		if(hideWeaponsOnAwake)
			weaponManager.HideAllWeapons();		
	}
	
	public void Start () {
		if(cinemaMode) {
			ActorInit();
		}
	}
	
	public void StartAIFollow(Vector3[] points, float speed) {
		// Footprints are drawn every 0.3 s while walking, until StopMoving cancels them.
		if(!drawingFootPrints && characterPointers.characterGroundFX)
			InvokeRepeating("DrawFootPrints", 0, 0.3f);
		
		if(!characterPointers.characterGameObject.active)
			characterPointers.characterGameObject.active = true;
		
		aiFollow.StopForce();
		aiFollow.SetPoints(points);
		aiFollow.ResetAIFollow();
		aiFollow.ActorFollowSplineStop();
		animController.animation.Stop();
		animController.Play("Camina");
		// A speed of 0 keeps aiFollow's current speed and matches the walk animation to it; a
		// speed of 2.5 sets both the animation and the follow speed to 2.5, which ActorReset later
		// reverts.
		if(speed == 0) {
			animController.SetSpeed(aiFollow.speed);
		}
		else
		{
			animController.SetSpeed(speed);
			aiFollow.speed = speed;
		}
	}
	
	public void MoveToDestination(Vector3 destination, GameObject arrivalListener) {
		if(!characterPointers.characterGameObject.active)
			characterPointers.characterGameObject.active = true;
		
		// The path is requested from the actor's current position; the listener set below receives
		// ActorStoped when StopMoving is called.
		characterPointers.seeker.StartPath( myTransform.position, destination );
		
		aiFollow.ResetAIFollow();
		aiFollow.ActorFollowSplineStop();		
		StopRepeatingAnimation();
		
		if(arrivalListener)
			SetMessageListener(arrivalListener);
	}	
	
	public void StopMoving() {		
		CancelInvoke("DrawFootPrints");
		drawingFootPrints = false;
		aiFollow.StopForce();
		animController.animation.Stop("Camina");
		if(messageListener)
			messageListener.SendMessage("ActorStoped", SendMessageOptions.DontRequireReceiver);
	}
	
	public void StartLookAt(Transform target) {
		smoothLookAt = true;
		smoothLookAtTarget = target;
	}
	
	public void StopLookat() {
		smoothLookAt = false;
	}
	
	public void SetMessageListener(GameObject listener) {
		messageListener = listener;
	}
	
	public void PlayAnimation(int animID) {
		characterPointers.characterAnimation.cinemaMode = true;
		animController.Play(animID);
	}
	
	public void PlayAnimation(string animName) {
		characterPointers.characterAnimation.cinemaMode = true;
		animController.animation.Play(animName);
	}
	
	public void PlayAnimationRepeating(int animID, float frequency) {
		StopRepeatingAnimation();
		animationRepeatFrequency = frequency;
		animationRepeatID = animID;
		// frequency is the interval in seconds: 2.0 plays the clip immediately and then every 2
		// seconds until StopRepeatingAnimation.
		InvokeRepeating("PlayRepeatingAnimation", 0, frequency);
	}
	
	public void PlayAnimationRepeating(string animName, float frequency) {
		StopRepeatingAnimation();
		animationRepeatFrequency = frequency;
		// -1 marks the name variant for PlayRepeatingAnimation.
		animationRepeatID = -1;
		animationRepeatName = animName;
		InvokeRepeating("PlayRepeatingAnimation", 0, frequency);
	}	 
	
	void PlayRepeatingAnimation() {
		// A negative ID, including one passed to the int overload, selects the stored name
		// instead.
		if(animationRepeatID >= 0)
			PlayAnimation(animationRepeatID);
		else
			PlayAnimation(animationRepeatName);
	}	
	
	public void StopRepeatingAnimation() {
		animationRepeatID = -1;
		CancelInvoke("PlayRepeatingAnimation");
	}
	
	public virtual void PlayTalkingAnimation() {
	}
	
	public virtual void StopTalkingAnimation() {
	}
	
	public virtual void PlayIdleAnimation() {
	}
	
	public virtual void StopIdleAnimation() {
	}
	
	public virtual void PlayDieAnimation() {
	}
	
	public virtual void KillActor() {
	}
	
	public void SnapToPosition(Vector3 position) {
		if(!myTransform)
			myTransform = GetComponent<Transform>();
		myTransform.position = position;
	}
	
	public void SnapOrientation(Vector3 forward) {
		if(!myTransform)
			myTransform = GetComponent<Transform>();
		myTransform.forward = forward;
	}
	
	public void RevertToInitialPosition() {
		if(myTransform)	 {
			myTransform.position = actorInitialPosition;
			myTransform.forward = actorInitialOrientation;
		}
	}
	
	public void ActorInit() {
		StopRepeatingAnimation();
		
		if(!characterPointers.characterGameObject.active)
			characterPointers.characterGameObject.active = true;
		
		if(meshRenderer)
			SetSkinningQuality(SkinQuality.Bone4);
		
		if(characterPointers.interiorSombreroRenderer)
			characterPointers.interiorSombreroRenderer.enabled = true;
		
		// Idle starts only when weapons are hidden; the base PlayIdleAnimation does nothing, and
		// subclasses such as CowboyActor override it.
		if(weaponManager && hideWeaponsOnCinemaStart) {
			weaponManager.HideAllWeapons();
			PlayIdleAnimation();
		}
		
		if(charAnimation) {
			charAnimation.StopToWalk();
			charAnimation.cinemaMode = true;
		}
		
		if(enemyScript)	{
			enemyScript.DisableAI();
			enemyScript.enabled = false;
		}
		
		if(enemyController)
			enemyController.enabled = false;
		
		if(healthScript)
			healthScript.enabled = false;
		
		if(pathfinding)
			pathfinding.enabled = false;		
		
		if(targetController) {
			targetController.cinemaMode = true;
			targetController.Hide();
		}
	
		if(charDeathScript && charDeathScript.neckHoleFill)
			charDeathScript.neckHoleFill.enabled = false;
		
		// After the switch-over, parent objects receive CheckProgress if any of them handle it.
		SendMessageUpwards("CheckProgress", SendMessageOptions.DontRequireReceiver);
	}
	
	public void ActorReset() {
		if(meshRenderer) {
			ResetSkinQuality();
		}
		
		if(characterPointers.interiorSombreroRenderer)
			characterPointers.interiorSombreroRenderer.enabled = false;
		
		if(resetPositionOnCinemaEnd)
			RevertToInitialPosition();
	
		if(!resetOnCinemaEnd)
			return;
		
		// Weapons are shown again only under the same flag that made ActorInit hide them.
		if(weaponManager && hideWeaponsOnCinemaStart)
			weaponManager.ShowCurrentWeapon();		
		
		if(animController && animController.animation) {
			// endOnIdle leaves the actor in its idle loop instead of stopping all animation.
			if(endOnIdle)
				PlayIdleAnimation();
			else
				animController.animation.Stop();
		}

		if(charAnimation)
			charAnimation.cinemaMode = false;
		
		if(enemyScript)	{
			enemyScript.enabled = true;
			enemyScript.SendMessage("RestartAI", SendMessageOptions.DontRequireReceiver);
		}
		
		if(enemyController)
			enemyController.enabled = true;
		
		if(healthScript)
			healthScript.enabled = true;
		
		if(pathfinding)
			pathfinding.enabled = true;		
		
		if(targetController) {			
			targetController.cinemaMode = false;
			targetController.Show();
		}
		
		if(aiFollow)
			aiFollow.speed = speedAIFollowIni;
		
		SendMessageUpwards("CheckProgress", SendMessageOptions.DontRequireReceiver);
	}
	
	void Update () {
		if(!cinemaMode)
			return;
		
		if(smoothLookAt) {
			// The rotation is slerped toward the target direction by deltaTime * lookAtSpeed; at
			// 0.02 s and speed 1, the actor turns 2% of the remaining angle each frame.
			Vector3 newDir = smoothLookAtTarget.position - myTransform.position;
			newDir.Normalize();
			Quaternion dir = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(newDir), Time.deltaTime * lookAtSpeed);
			// Only the yaw is kept, so the pitch and roll toward a higher or lower target are
			// dropped and the actor stays upright.
			Quaternion dirY = Quaternion.Euler(0, dir.eulerAngles.y, 0);
	        myTransform.rotation = dirY;
		}
	}
	
	public void SetRotation(Quaternion rotation) {
		myTransform.rotation = rotation;
	}
	
	public void SetSkinningQuality(SkinQuality quality) {
		if(meshRenderer)
			meshRenderer.quality = quality;
	}
	
	public void ResetSkinQuality() {
		if(meshRenderer)
			meshRenderer.quality = startingSkinQuality;
	}
	
	public void ResetLayerMasks() {
		// The value returned by GetCharacterLayerMask is cast to int and applied as the layer of
		// the mesh object and, if present, the sombrero renderer object.
		meshRenderer.gameObject.layer = (int)characterPointers.GetCharacterLayerMask();
		if(characterPointers.interiorSombreroRenderer)
			characterPointers.interiorSombreroRenderer.gameObject.layer = (int)characterPointers.GetCharacterLayerMask();
	}
	
	public void DisableFaceCamera() {
		characterPointers.faceCamera.enabled = false;
		characterPointers.faceCamera.targetTexture = null;
	}
	
	void DrawFootPrints() {		
		// Marks drawing as active on each tick; StopMoving clears the flag and cancels the repeat.
		drawingFootPrints = true;
		characterPointers.characterGroundFX.RenderFootPrint();
	}
}
