using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

// What a level designer's scene would hold, built in code (scenes are not written):
// cameras, characters set up as the "Set Pointers" context menu does, the player, pooled enemies, a level.
public static class Scene
{
	// The clips of the cowboy model that the character scripts play (blank art, one second each).
	static readonly string[] clips = {
		"idle_01", "Cowboy_idle2", "Cowboy_Hablando", "Camina", "Camina_Lado", "Camina_Loco",
		"Camina_1Pistola", "Camina_2Pistolas", "Camina_Shotgun", "Camina_Gatling", "Camina_Molotov",
		"Dispara_1Pistola", "Dispara_2PistolasRight", "Dispara_2PistolasLeft", "Dispara_Shotgun", "Dispara_Gatling",
		"Tira_Molotov", "Gira_Pistola", "recarga", "recarga_shotgun", "Impacto_Atras", "Impacto_Delate",
		"Muerte_01", "Agoniza_01", "Cowboy_Cachazo", "Cowboy_CachazoShotgun", "Enemy_Llamando", "Enemy_RisaMalo"
	};

	public static GameObject Child(GameObject parent, string name, Vector3 localPosition)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = localPosition;
		return child;
	}

	// A sprite or control on its own child, with its renderer.
	public static T Control<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = Child(parent, name, Vector3.zero);
		// The renderer goes on first, so it already exists when T is added.
		go.AddComponent<MeshRenderer>();
		return go.AddComponent<T>();
	}

	// Runs a private method the way the editor's context menu does (e.g. CharacterPointers "Set Pointers").
	public static object Call(object target, string method, params object[] args)
	{
		// NonPublic is included because the context-menu methods are private; a missing name
		// throws NullReferenceException.
		return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
	}

	public static T Field<T>(object target, string field)
	{
		Type type = target.GetType();
		FieldInfo info = null;
		// Private fields of a base class are not returned for the derived type, so the lookup
		// walks up the base types; a name found nowhere leaves info null and throws.
		for (; info == null && type != null; type = type.BaseType)
			info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return (T)info.GetValue(target);
	}

	// A level load as the game makes it after the boot: the persistent GameUI and save exist already,
	// the load ends the previous scene and tells the persistent objects; the test then builds what the
	// loaded scene holds.
	public static void Load(string sceneName)
	{
		// The save is loaded and the pointers refreshed before the scene changes, the way the
		// persistent objects stand after the boot.
		LoadSaveController.Instance.LoadSimple();
		GlobalPointers.Instance.UpdatePointers();
		Application.LoadLevel(sceneName);
		// One frame, so the load ends the previous scene.
		EngineLoop.Step();
	}

	// The level's cameras: the main camera above the action, and the effects camera.
	public static Camera Cameras()
	{
		GameObject main = new GameObject("Main Camera");
		main.tag = "MainCamera";
		// 20 up and 12 back, looking down at the origin.
		main.transform.position = new Vector3(0, 20, -12);
		main.transform.LookAt(Vector3.zero);
		Camera camera = main.AddComponent<Camera>();
		GameObject effects = Child(main, "Effects Camera", Vector3.zero);
		effects.tag = "EffectsCamera";
		effects.AddComponent<Camera>();
		Effects();
		return camera;
	}

	// The level's FxManager with its pooled 2D effects (explosions, footprints...): each a sprite effect playing its
	// billboarded sprite (blank art).
	public static FxManager Effects()
	{
		GameObject effect = Prefab.Create("Effect", go =>
		{
			go.AddComponent<PreAllocatedObject>();
			GameObject sprite = Child(go, "Sprite", Vector3.zero);
			sprite.AddComponent<BillboardSimple>();
			go.AddComponent<SpriteEffectController>().sprites = new PackedSprite[] { sprite.AddComponent<PackedSprite>() };
		});
		PreAllocatedObjectManager pool = Pool("Simple2DEffects", effect, 4);
		// Off again while its single pool is replaced by four of 4 effects each, so that
		// reactivating it sets up all four.
		pool.gameObject.SetActive(false);
		pool.objectPools = new ObjectPool[4];
		for (int i = 0; i < pool.objectPools.Length; i++)
		{
			pool.objectPools[i] = new ObjectPool();
			pool.objectPools[i].prefab = effect;
			pool.objectPools[i].poolSize = 4;
		}
		pool.gameObject.SetActive(true);
		GameObject go = new GameObject("FxManager");
		// Inactive until the pool is assigned, so the FxManager starts with it.
		go.SetActive(false);
		FxManager fx = go.AddComponent<FxManager>();
		fx.Simple2DEffectsPool = pool;
		go.SetActive(true);
		return fx;
	}

	// The cowboy model with its bones and clips, under a character.
	static Animation Model(GameObject character)
	{
		GameObject model = Child(character, "CowBoy", Vector3.zero);
		Animation animation = model.AddComponent<Animation>();
		foreach (string name in clips)
		{
			AnimationClip clip = new AnimationClip();
			clip.name = name;
			clip.length = 1f;
			animation.AddClip(clip, name);
		}
		animation.clip = animation.GetClip("idle_01");
		// The bone names and nesting must match the paths Character and the ground effects look up
		// with Find.
		GameObject waist = Child(Child(model, "vaqueroCtrl", Vector3.zero), "vaqueroWaistCtrl", new Vector3(0, 1, 0));
		GameObject root = Child(waist, "vaqueroRootJoint", Vector3.zero);
		Child(root, "vaqueroLeftHipJoint", new Vector3(-0.2f, 0, 0));
		Child(root, "vaqueroRightHipJoint", new Vector3(0.2f, 0, 0));
		GameObject neck = Child(Child(root, "vaqueroSpineJoint", new Vector3(0, 0.4f, 0)), "vaqueroNeckJoint", new Vector3(0, 0.4f, 0));
		Child(Child(neck, "vaqueroHeadJoint", new Vector3(0, 0.2f, 0)), "sombreroctrl", new Vector3(0, 0.2f, 0));
		Child(neck, "vaqueroLeftClavicleJoint", new Vector3(-0.2f, 0, 0));
		GameObject arm = Child(Child(Child(Child(neck, "vaqueroRightClavicleJoint", new Vector3(0.2f, 0, 0)), "vaqueroRightShoulderJoint", new Vector3(0.1f, 0, 0)), "vaqueroRightElbowJoint", new Vector3(0.3f, 0, 0)), "vaqueroRightWristJoint", new Vector3(0.3f, 0, 0));
		Child(arm, "pCube1", Vector3.zero);
		GameObject mesh = Child(model, "Mesh", Vector3.zero);
		// The mesh sits on the CharacterModel layer, with the renderer the character and Health
		// use.
		mesh.layer = LayerMask.NameToLayer("CharacterModel");
		mesh.AddComponent<MeshRenderer>();
		return animation;
	}

	// A character as a designer sets one up: the object stays inactive while its scripts are added and
	// wired by "Set Pointers", so that their Awake sees the pointers. `add` adds the role's scripts.
	public static CharacterPointers Character(string name, Vector3 position, bool npc, Action<GameObject> add)
	{
		GameObject go = new GameObject(name);
		// Stays inactive until the caller activates it; Player, Actor and EnemyPrefab do this
		// last.
		go.SetActive(false);
		go.transform.position = position;
		Animation animation = Model(go);
		Transform model = animation.transform;
		Transform spine = model.Find("vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroSpineJoint");

		CharacterPointers pointers = go.AddComponent<CharacterPointers>();
		pointers.waistTransform = model.Find("vaqueroCtrl/vaqueroWaistCtrl");
		pointers.spineTransform = spine;
		pointers.leftClavicle = spine.Find("vaqueroNeckJoint/vaqueroLeftClavicleJoint");
		pointers.rightClavicle = spine.Find("vaqueroNeckJoint/vaqueroRightClavicleJoint");
		pointers.characterRenderer = model.Find("Mesh").GetComponent<Renderer>();
		Transform hand = spine.Find("vaqueroNeckJoint/vaqueroRightClavicleJoint/vaqueroRightShoulderJoint/vaqueroRightElbowJoint/vaqueroRightWristJoint");
		// Index 0 is the right hand, where Actor hangs its revolver.
		pointers.attachmentPoints = new Transform[] { hand, pointers.leftClavicle, spine };
		GameObject face = Child(go, "FaceCamera", new Vector3(0, 1.8f, 1));
		pointers.faceCamera = face.AddComponent<Camera>();
		// The face camera stays off until something turns it on.
		pointers.faceCamera.enabled = false;

		CharacterController controller = go.AddComponent<CharacterController>();
		controller.center = new Vector3(0, 1, 0);
		controller.height = 2;
		controller.radius = 0.5f;
		AnimationController animationController = go.AddComponent<AnimationController>();
		animationController.animation = animation;
		// Empty arrays instead of nulls for the lists a designer would leave empty.
		animationController.animations = new AnimationController.Animations[0];
		go.AddComponent<CharacterAnimation>().isNpc = npc;
		Health health = go.AddComponent<Health>();
		health.isNpc = npc;
		health.characterRenderer = pointers.characterRenderer;
		health.normalMaterial = new Material(Shader.Find("Diffuse"));
		health.gotHitMaterial = new Material(Shader.Find("Diffuse"));
		health.healthUpgradeSettings = new HealthUpgradeSettings[0];
		CharacterDeath death = go.AddComponent<CharacterDeath>();
		death.ragdollParts = new Rigidbody[0];
		go.AddComponent<Actor>();
		go.AddComponent<AIFollow>();
		go.AddComponent<Seeker>();
		WeaponManager weapons = go.AddComponent<WeaponManager>();
		weapons.isNpc = npc;
		// An NPC has one weapon slot, the player four (slot 3 takes the molotov).
		weapons.weapons = new Weapon[npc ? 1 : 4];
		if (add != null) add(go);
		// Runs after `add`, so the role's scripts get wired too.
		Call(pointers, "SetPointers");
		return pointers;
	}

	// The Kid: the player character with its controller, weapons, inventory and guide arrow.
	public static PlayerPointers Player(Vector3 position)
	{
		// PlayerController is added inside `add`, so "Set Pointers" fills
		// character.playerController.
		CharacterPointers character = Character("Player", position, false, go => go.AddComponent<PlayerController>());
		GameObject go = character.gameObject;
		go.tag = "Player";
		go.layer = LayerMask.NameToLayer("Player");
		PlayerPointers player = go.AddComponent<PlayerPointers>();
		player.playerGameObject = go;
		player.playerTransform = go.transform;
		player.playerController = character.playerController;
		player.weaponManager = character.weaponManager;
		player.characterPointers = character;
		player.inventory = go.AddComponent<PlayerInventory>();
		player.arrowIndicator = Child(go, "Arrow", new Vector3(0, 0.1f, 0)).AddComponent<FollowArrow>();
		// One skin per PlayerSkins value, at the index of that value, named after it.
		player.skins = new PlayerSkin[Enum.GetValues(typeof(PlayerSkin.PlayerSkins)).Length];
		for (int i = 0; i < player.skins.Length; i++)
		{
			player.skins[i] = new PlayerSkin();
			player.skins[i].skinName = ((PlayerSkin.PlayerSkins)i).ToString();
			player.skins[i].normalState = new Material(Shader.Find("Diffuse"));
			player.skins[i].hitState = new Material(Shader.Find("Diffuse"));
		}
		go.AddComponent<AudioListener>();
		// Activated only once everything above is wired.
		go.SetActive(true);
		return player;
	}

	// A pooled enemy prefab as the wave pools hold it: the pool object with EnemyPointers, the character below it,
	// recycled by its death script, and made vulnerable by ToggleObjectsOnVisibility on its mesh once the camera
	// sees it after spawning.
	public static GameObject EnemyPrefab(string name, Enemy.EnemyType type)
	{
		return Prefab.Create(name, root =>
		{
			PreAllocatedObject pooled = root.AddComponent<PreAllocatedObject>();
			EnemyPointers enemyPointers = root.AddComponent<EnemyPointers>();
			CharacterPointers character = Character("Character", Vector3.zero, true, go =>
			{
				go.tag = "Enemy";
				go.layer = LayerMask.NameToLayer("Enemy");
				go.AddComponent<EnemyController>();
				go.AddComponent<Enemy>().type = type;
				CharacterGroundFX groundFX = go.AddComponent<CharacterGroundFX>();
				groundFX.leftFootprintLayer = go.transform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroLeftHipJoint");
				groundFX.rightFootprintLayer = go.transform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroRightHipJoint");
				RadarTargetController radar = go.AddComponent<RadarTargetController>();
				radar.radarTarget = Child(go, "RadarTarget", Vector3.zero);
				radar.radarTarget.AddComponent<RadarTarget>();
				go.GetComponent<WeaponManager>().weapons[0] = NpcRevolver(go);
				CharacterDeath death = go.GetComponent<CharacterDeath>();
				// The death script recycles the character through its pooled root.
				death.preAllocationManager = pooled;
				death.neckHoleFill = Child(go, "NeckHoleFill", new Vector3(0, 1.6f, 0)).AddComponent<MeshRenderer>();
			});
			// Run after the character is built, so the weapon manager gets its character's
			// pointers.
			Call(character.weaponManager, "GetCharacterPointers");
			// Parented under the pool root while still inactive; it is activated only after the
			// visibility toggle is on its mesh.
			character.transform.parent = root.transform;
			character.characterGroundFX = character.GetComponent<CharacterGroundFX>();
			ToggleObjectsOnVisibility visibility = character.characterRenderer.gameObject.AddComponent<ToggleObjectsOnVisibility>();
			visibility.characterPointers = character;
			visibility.enemyAiScript = character.enemyAIScript;
			visibility.healthController = character.healthScript;
			visibility.myTransform = character.transform;
			character.gameObject.SetActive(true);
			enemyPointers.characterControllerTransform = character.transform;
			enemyPointers.characterPointers = character;
			enemyPointers.enemyAIController = character.enemyAIScript;
		});
	}

	// The revolver an enemy holds in its hand, shooting at the player's layer.
	static Weapon NpcRevolver(GameObject character)
	{
		GameObject go = Child(character, "Revolver", new Vector3(0.3f, 1.2f, 0.3f));
		Weapon weapon = go.AddComponent<Weapon>();
		weapon.weaponTYPE = Weapon.WEAPON_TYPE.REVOLVER;
		weapon.weaponRenderer = go.AddComponent<MeshRenderer>();
		weapon.cannonStart = Child(go, "CannonStart", Vector3.zero).transform;
		weapon.cannonEnd = Child(go, "CannonEnd", new Vector3(0, 0, 0.3f)).transform;
		weapon.rayMode = true;
		weapon.rayLength = 12;
		weapon.bulletBurstCount = 1;
		weapon.infiniteAmmo = true;
		weapon.cartridgeSize = 6;
		weapon.readyBulletCount = 6;
		weapon.power = 5;
		weapon.rateOfFire = 1;
		// A bit mask with only the Player layer set.
		weapon.damageMask = 1 << LayerMask.NameToLayer("Player");
		weapon.weaponLevelSettings = new WeaponUpgradeSettings[0];
		return weapon;
	}

	// An enemy the designer placed in the level (not pooled); `configure` sets its Enemy as the inspector would.
	public static Enemy PlaceEnemy(Enemy.EnemyType type, Vector3 position, Action<Enemy> configure)
	{
		GameObject prefab = EnemyPrefab("Bandit", type);
		Enemy enemy = prefab.GetComponent<EnemyPointers>().enemyAIController;
		// Configured on the prefab before the copy is made, so the copy carries the settings.
		if (configure != null) configure(enemy);
		GameObject copy = (GameObject)Object.Instantiate(prefab);
		Transform character = copy.GetComponent<EnemyPointers>().characterControllerTransform;
		character.position = position;
		return character.GetComponent<Enemy>();
	}

	// A pool of prefab copies, as the level's PreAllocatedObjectManager holds them.
	public static PreAllocatedObjectManager Pool(string name, GameObject prefab, int size)
	{
		GameObject go = new GameObject(name);
		// Inactive while the pool's prefab and size are set, then activated with them in place.
		go.SetActive(false);
		PreAllocatedObjectManager pool = go.AddComponent<PreAllocatedObjectManager>();
		pool.objectPools = new ObjectPool[] { new ObjectPool() };
		pool.objectPools[0].prefab = prefab;
		pool.objectPools[0].poolSize = size;
		go.SetActive(true);
		return pool;
	}

	// A level: its LevelStateController with the states the designer filled in; LevelState says which
	// state to start in, as the menus and the map set it before the load.
	public static LevelStateController Level(LevelState.LEVEL level, Action<LevelStateController> states)
	{
		GameObject go = new GameObject("Level");
		go.SetActive(false);
		LevelStateController controller = go.AddComponent<LevelStateController>();
		controller.level = level;
		// Empty state lists by default; `states` may replace them before the level is activated.
		controller.storyStates = new GameObject[0];
		controller.minigameStates = new GameObject[0];
		controller.bountyStates = new GameObject[0];
		if (states != null) states(controller);
		go.SetActive(true);
		return controller;
	}

	// A state object under the level, holding its mission.
	public static GameObject State(LevelStateController level, string name, string description)
	{
		GameObject state = Child(level.gameObject, name, Vector3.zero);
		state.AddComponent<StateParams>();
		Mission mission = state.AddComponent<Mission>();
		mission.description = description;
		return state;
	}

	// The level's GlobalPointers, once the level's objects are built: in a real scene every object exists before any
	// Awake looks the pointers up. Makes the level's GlobalPointers object, or updates the one an earlier lookup made.
	public static void Pointers()
	{
		GlobalPointers.Instance.UpdatePointers();
	}

	// The level's camera rig around the main camera of Cameras(): a pivot following the player, the camera
	// under it with its angle manager (regular and top views), wired into PlayerPointers as the designer does.
	public static void CameraRig(PlayerPointers player)
	{
		GameObject camera = Camera.main.gameObject;
		GameObject rig = new GameObject("CameraRig");
		player.cameraTransformFollower = rig.AddComponent<FollowTransform>();
		player.cameraTransformFollower.transformFollow = player.transform;
		// The camera is off while it is reparented and its angle manager wired, then turned back
		// on.
		camera.SetActive(false);
		camera.transform.parent = rig.transform;
		CameraAngleManager angles = player.cameraAngleManager = camera.AddComponent<CameraAngleManager>();
		// The rig sits at the origin, so the camera keeps its world position (0, 20, -12) as local
		// position; the regular view copies it.
		angles.regularCameraReferenceTransform = Child(rig, "RegularView", camera.transform.localPosition).transform;
		angles.regularCameraReferenceTransform.localRotation = camera.transform.localRotation;
		// The top view looks down from 25 up and 2 back.
		angles.topCameraReferenceTransform = Child(rig, "TopView", new Vector3(0, 25, -2)).transform;
		angles.linecastReferenceTransform = camera.transform;
		angles.player = player.transform;
		angles.transitionController = camera.AddComponent<CameraTransitionController>();
		camera.SetActive(true);
	}

	// The level's cameras and the Kid at the origin, the camera rig following him.
	public static PlayerPointers PlayerWithCameras()
	{
		Cameras();
		PlayerPointers player = Player(Vector3.zero);
		CameraRig(player);
		return player;
	}

	// A level loaded in the town scene, with its cameras and the Kid at the origin: the level with its Normal state
	// (`states` adds to it), then the level's GlobalPointers.
	public static PlayerPointers LevelWithPlayer(LevelState.LEVEL level, Action<LevelStateController> states)
	{
		// Order matters: the scene load, then cameras and the Kid, then the level, and the
		// GlobalPointers last, once all of them exist.
		Load("Town_02_Main");
		Cameras();
		PlayerPointers player = Player(Vector3.zero);
		Level(level, l =>
		{
			l.normalState = State(l, "Normal", "");
			if (states != null) states(l);
		});
		Pointers();
		return player;
	}

	// A scripted NPC for dialogs and cinemas: a cowboy actor (talks, idles, fires, laughs, dies) with a
	// revolver in hand, a voice and a shadow; its skinned mesh is what the dialog's face camera films.
	public static CowboyActor Actor(string name, Vector3 position)
	{
		CharacterPointers npc = Character(name, position, true, go =>
		{
			// Removed at once, not at the end of the frame, so "Set Pointers" no longer finds the
			// plain Actor next to CowboyActor.
			Object.DestroyImmediate(go.GetComponent<Actor>());
			go.AddComponent<CowboyActor>();
			go.AddComponent<AudioSource>();
			CharacterGroundFX groundFX = go.AddComponent<CharacterGroundFX>();
			groundFX.leftFootprintLayer = go.transform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroLeftHipJoint");
			groundFX.rightFootprintLayer = go.transform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroRightHipJoint");
			Weapon revolver = NpcRevolver(go);
			// The revolver hangs from attachment point 0, the right wrist.
			revolver.parentBone = go.GetComponent<CharacterPointers>().attachmentPoints[0];
			go.GetComponent<WeaponManager>().weapons[0] = revolver;
		});
		npc.characterGroundFX = npc.GetComponent<CharacterGroundFX>();
		CowboyActor actor = npc.GetComponent<CowboyActor>();
		actor.meshRenderer = npc.characterRenderer.gameObject.AddComponent<SkinnedMeshRenderer>();
		npc.gameObject.SetActive(true);
		return actor;
	}

	// A tap on an EZ control, as the player's finger makes it.
	public static void Tap(IUIObject control)
	{
		POINTER_INFO p = new POINTER_INFO();
		p.evt = POINTER_INFO.INPUT_EVENT.TAP;
		// OnInput takes the pointer by reference.
		control.OnInput(ref p);
	}

	// A tap on the screen, as DialogController reads it (mouse button 0 going down).
	public static void TapScreen()
	{
		// Down for one frame, then up for one, so the press is read as the button going down.
		Input.SetMouseButton(0, true);
		EngineLoop.Step();
		Input.SetMouseButton(0, false);
		EngineLoop.Step();
	}

	// A finger put down at `at` on a stick of the HUD and dragged by `drag` pixels (then held there).
	public static void Stick(Vector2 at, Vector2 drag)
	{
		Touch touch = new Touch();
		touch.position = at;
		touch.phase = TouchPhase.Began;
		Input.SetTouches(touch);
		// Began in its own frame, then Moved; no frame runs after, so the caller's steps see the
		// held drag.
		EngineLoop.Step();
		touch.position = at + drag;
		touch.phase = TouchPhase.Moved;
		Input.SetTouches(touch);
	}

	// A shot of the player's gun.
	public static void Shoot(Component target, float power)
	{
		ProjectileHitInfo hit = new ProjectileHitInfo();
		hit.power = power;
		// The hit counts as coming from the Player layer.
		hit.layerSource = "Player";
		hit.hitPosition = target.transform.position;
		// SendMessage reaches every component on the target with HitWithProjectile.
		target.SendMessage("HitWithProjectile", hit);
	}
}
