/*
 * Tests the pooled visual effects in a town level built in code. Level places the Kid, rigs his
 * camera, builds an effects manager whose 2D pool holds explosion and footprint prefabs, sets up
 * the level, then runs one second of frames. Each test then triggers an effect through a game
 * component (WeaponEffect, CharacterGroundFX, Foot or WeaponFireEffect) and advances game time
 * with Run or EngineLoop.Step. It checks positions, renderer and light state, the camera offset
 * and how many effect objects are active. Every test ends by asserting that the engine loop
 * recorded no exceptions.
 */
using UnityEngine;
using Xunit;

// Pooled effects: sprite explosions with light and camera shake, footprints, splashes, muzzle flash.
public class FxTests : GameTest
{
	// An explosion: a billboarded sprite playing half a second, a light, a sound.
	static GameObject Explosion()
	{
		// Effects gives this prefab a pool of two copies, and the throttling test uses up both.
		return Prefab.Create("Explosion", go =>
		{
			// Both effect prefabs carry PreAllocatedObject, the component shared by the objects
			// that Effects places in the PreAllocatedObjectManager pools.
			go.AddComponent<PreAllocatedObject>();
			// A one-element clip array gives the sound component a non-empty list.
			go.AddComponent<PlaySoundOnMessage>().clips = new AudioClip[] { new AudioClip() };
			PackedSprite sprite = Scene.Control<PackedSprite>(go, "Flame");
			sprite.gameObject.AddComponent<BillboardSimple>();
			// Eight frames at 16 frames per second last 8 / 16 = 0.5 s, the half second the method
			// comment gives for the explosion.
			SpriteAnimation burst = new SpriteAnimation();
			burst.frameCount = 8;
			burst.framerate = 16;
			sprite.animations = new SpriteAnimation[] { burst };
			SpriteEffectController effect = go.AddComponent<SpriteEffectController>();
			effect.sprites = new PackedSprite[] { sprite };
			// The blast test checks both of these: the camera leaves its rest position while the
			// explosion plays, and the light is on during the blast and off after it.
			effect.shakeCamera = true;
			effect.useLight = true;
			effect.effectLight = go.AddComponent<Light>();
		});
	}

	/// <summary>
	/// A footprint sprite that fades from opaque white to fully transparent white over one second.
	/// The walking test waits 1.5 s after the stick is released, past this fade, before it expects
	/// no footprints to be active.
	/// </summary>
	static GameObject Footprint()
	{
		return Prefab.Create("FootPrint", go =>
		{
			go.AddComponent<PreAllocatedObject>();
			FootPrint print = go.AddComponent<FootPrint>();
			print.sprite = Scene.Control<PackedSprite>(go, "Print");
			print.fadeTime = 1f;
			print.startingColor = Color.white;
			print.targetColor = new Color(1, 1, 1, 0);
		});
	}

	// The level's FxManager: a splash emitter, two explosions and six footprints in its 2D effects pool.
	static FxManager Effects()
	{
		// The object is kept inactive while the pools are filled. Unity defers a component's Awake
		// and OnEnable until its object is active, so the manager starts only after both prefabs
		// and sizes are set.
		GameObject pools = new GameObject("Simple2DEffects");
		pools.SetActive(false);
		PreAllocatedObjectManager pool = pools.AddComponent<PreAllocatedObjectManager>();
		// Pool 0 holds two explosions and pool 1 holds six footprints.
		pool.objectPools = new ObjectPool[] { new ObjectPool(), new ObjectPool() };
		pool.objectPools[0].prefab = Explosion();
		pool.objectPools[0].poolSize = 2;
		pool.objectPools[1].prefab = Footprint();
		pool.objectPools[1].poolSize = 6;
		pools.SetActive(true);
		GameObject go = new GameObject("FxManager");
		go.SetActive(false);
		FxManager fx = go.AddComponent<FxManager>();
		// The splash emitter goes at index 0 of particleEffect. The walking test reads it back
		// from there through GlobalPointers.Instance.fxManager.
		fx.Simple2DEffectsPool = pool;
		fx.particleEffect = new ParticleEmitter[] { Scene.Child(go, "Splash", Vector3.zero).AddComponent<ParticleEmitter>() };
		go.SetActive(true);
		return fx;
	}

	/// <summary>
	/// The optional callback runs on the Kid right after he is placed, before the camera rig, the
	/// effects and the level state are built.
	/// </summary>
	static PlayerPointers Level(System.Action<PlayerPointers> player = null)
	{
		Scene.Load("Town_02_Main");
		PlayerPointers kid = Scene.Player(Vector3.zero);
		if (player != null) player(kid);
		CameraTests.Rig(kid);
		Effects();
		Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		Scene.Pointers();
		// One second of frames runs before Level returns the Kid, so every test starts from a
		// level that is already running.
		Run(1f);
		return kid;
	}

	/// <summary>
	/// Unity's FindObjectsOfType returns only active objects, so effects that have gone back to
	/// their pool as inactive objects are not counted.
	/// </summary>
	static int Active<T>() where T : Component { return Object.FindObjectsOfType(typeof(T)).Length; }

	[Fact]
	public void BlastShowsALitShakingExplosionThatFadesBackToThePool()
	{
		Level();
		Transform camera = GlobalPointers.Instance.mainCameraTransform;
		// The camera's rest position is recorded so the test can show that the shake moves it and
		// that it ends back at exactly this point.
		Vector3 rest = camera.localPosition;
		GameObject dynamite = new GameObject("Dynamite");
		dynamite.transform.position = new Vector3(2, 0, 3);
		WeaponEffect effect = dynamite.AddComponent<WeaponEffect>();
		effect.spriteEffect = true;
		effect.minTimeBetweenParticleEffects = 1f;
		Run(0.1f);

		// Only one emit happens in this test, so the 1 s minimum between effects never blocks it.
		effect.EmitEffect();
		// Only one explosion is active at this point, so FindObjectOfType returns the one just
		// emitted, placed at the dynamite's position.
		SpriteEffectController explosion = (SpriteEffectController)Object.FindObjectOfType(typeof(SpriteEffectController));
		Assert.Equal(new Vector3(2, 0, 3), explosion.transform.position);
		Assert.True(explosion.IsAnimating() && explosion.sprites[0].renderer.enabled);
		Assert.True(explosion.effectLight.enabled);
		Run(0.1f);
		Assert.NotEqual(rest, camera.localPosition);

		// Eleven seconds is far past the half-second animation. By then the explosion must be
		// inactive again (back in its pool), its light off and the camera back at rest.
		Run(11f);
		Assert.False(explosion.gameObject.activeSelf);
		Assert.False(explosion.effectLight.enabled);
		Assert.Equal(rest, camera.localPosition);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A second blast within the minimum time shows nothing; once the pool is empty, blasts show nothing and break nothing.
	[Fact]
	public void BlastsAreThrottledAndAnEmptyPoolIsHarmless()
	{
		Level();
		WeaponEffect effect = new GameObject("Dynamite").AddComponent<WeaponEffect>();
		effect.spriteEffect = true;
		effect.minTimeBetweenParticleEffects = 0.1f;
		Run(0.1f);
		// Two emits in the same frame: the second comes less than the 0.1 s minimum after the
		// first, so one explosion shows.
		effect.EmitEffect();
		effect.EmitEffect();
		Assert.Equal(1, Active<SpriteEffectController>());
		// After 0.15 s, which exceeds 0.1 s, the emit goes through, and the first explosion is
		// still within its half second, so two are active.
		Run(0.15f);
		effect.EmitEffect();
		Assert.Equal(2, Active<SpriteEffectController>());
		// After 0.15 s more, both pooled explosions are still playing (0.3 s and 0.15 s in), so
		// the third emit finds the two-object pool empty. The count stays at 2 and no exception is
		// raised.
		Run(0.15f);
		effect.EmitEffect();
		Run(0.1f);
		Assert.Equal(2, Active<SpriteEffectController>());
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Walking leaves footprints that fade back into the pool, unless the option is off; the Kid casts a shadow
	// when shadows are on; a foot in a puddle splashes.
	[Fact]
	public void FeetLeaveFadingPrintsAShadowAndSplashes()
	{
		// The shadow prefab needs only a MeshRenderer for the test to count it under ShadowLayer.
		GameObject shadow = Prefab.Create("Shadow", go => go.AddComponent<MeshRenderer>());
		PlayerPointers kid = Level(player =>
		{
			// The Kid is deactivated so that CharacterGroundFX starts only after its feet, shadow
			// settings and pointer are set, when he is activated again.
			player.gameObject.SetActive(false);
			CharacterGroundFX ground = player.gameObject.AddComponent<CharacterGroundFX>();
			// The footprint layers are the Kid's left and right hip joints, found under his root
			// joint in the rig.
			Transform hips = player.transform.Find("CowBoy/vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint");
			ground.leftFootprintLayer = hips.Find("vaqueroLeftHipJoint");
			ground.rightFootprintLayer = hips.Find("vaqueroRightHipJoint");
			ground.hasShadow = true;
			ground.shadowPrefab = shadow;
			ground.shadowLayer = Scene.Child(player.gameObject, "ShadowLayer", Vector3.zero).transform;
			player.characterPointers.characterGroundFX = ground;
			player.gameObject.SetActive(true);
		});
		// With hasShadow on, one shadow has been placed under ShadowLayer by the time Level
		// returns.
		Assert.Equal(1, kid.transform.Find("ShadowLayer").childCount);

		// A touch held on the movement stick for half a second walks the Kid far enough to leave
		// at least one footprint.
		Scene.Stick(new Vector2(100, 100), new Vector2(0, 100));
		Run(0.5f);
		Assert.True(Active<FootPrint>() >= 1);
		// With no arguments, SetTouches lifts every touch. The next 1.5 s outlasts the 1 s
		// fadeTime, so every print must be back in its pool.
		Input.SetTouches();
		Run(1.5f);
		Assert.Equal(0, Active<FootPrint>());

		// With the footprints option off in the saved game data, even a direct call to
		// RenderFootPrint places nothing.
		LoadSaveController.Instance.gameData.footprints = false;
		kid.characterPointers.characterGroundFX.RenderFootPrint();
		Assert.Equal(0, Active<FootPrint>());

		GameObject puddle = new GameObject("Puddle");
		puddle.transform.position = new Vector3(0, 0, 10);
		// The box is centred at y = 0 and is 1 high, so it spans y from −0.5 to 0.5. The foot at y
		// = 0.2 and z = 10 lies inside it.
		puddle.AddComponent<BoxCollider>().size = new Vector3(4, 1, 4);
		puddle.AddComponent<CollisionParticleEffect>();
		GameObject foot = new GameObject("Foot");
		foot.AddComponent<Foot>();
		// The test expects Foot to bring its own SphereCollider and rigidbody. It makes them a
		// kinematic trigger so the overlap fires a trigger event without a physics push.
		foot.GetComponent<SphereCollider>().isTrigger = true;
		foot.rigidbody.isKinematic = true;
		foot.transform.position = new Vector3(0, 0.2f, 10);
		Run(0.1f);
		ParticleEmitter splash = GlobalPointers.Instance.fxManager.particleEffect[0];
		Assert.True(splash.particleCount > 0);
		// The splash emitter is moved to the foot's position, (0, 0.2, 10), before it emits.
		Assert.Equal(new Vector3(0, 0.2f, 10), splash.transform.position);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The muzzle flash lights the ground below the gun, and the light goes when the flash stops.
	[Fact]
	public void MuzzleFlashLightsTheGroundBelow()
	{
		Level();
		GameObject floor = new GameObject("Floor");
		floor.layer = LayerMask.NameToLayer("Floor");
		// The 50 × 1 × 50 box centred at y = −0.5 has its top face at y = 0, right under the gun
		// at (1, 1.2, 1).
		floor.AddComponent<BoxCollider>().size = new Vector3(50, 1, 50);
		floor.transform.position = new Vector3(0, -0.5f, 0);
		GameObject gun = new GameObject("Muzzle");
		gun.SetActive(false);
		gun.transform.position = new Vector3(1, 1.2f, 1);
		WeaponFireEffect flash = gun.AddComponent<WeaponFireEffect>();
		flash.enableGroundLight = true;
		// The ground layer mask has only the floor layer's bit set, so the ground-light raycast
		// can hit only this floor.
		flash.groundLayer = 1 << floor.layer;
		flash.groundLightSprite = Scene.Control<PackedSprite>(gun, "GroundLight");
		flash.groundLightTransform = flash.groundLightSprite.transform;
		flash.fireLight = gun.AddComponent<Light>();
		// The Fire child sits 0.3 forward of the muzzle and stays inactive until its sprite array
		// is set.
		GameObject fire = Scene.Child(gun, "Fire", new Vector3(0, 0, 0.3f));
		fire.SetActive(false);
		flash.cannonFireSprite = fire.AddComponent<SpriteEffectController>();
		flash.cannonFireSprite.sprites = new PackedSprite[] { Scene.Control<PackedSprite>(fire, "Flame") };
		fire.SetActive(true);
		gun.SetActive(true);
		Run(0.1f);

		flash.PlayWeaponEffect(0);
		// The ground light is expected just above the floor's top face, at y = 0.05, directly
		// below the gun's x and z, within 0.001.
		Assert.True(Vector3.Distance(new Vector3(1, 0.05f, 1), flash.groundLightTransform.position) < 0.001f);
		Assert.False(flash.groundLightSprite.IsHidden());
		Assert.True(flash.fireLight.enabled && flash.cannonFireSprite.IsAnimating());
		flash.StopWeaponEffect();
		// Stopping the effect puts the ground-light sprite back at the gun's own position, (1,
		// 1.2, 1), and hides it.
		Assert.Equal(new Vector3(1, 1.2f, 1), flash.groundLightTransform.position);
		Assert.True(flash.groundLightSprite.IsHidden());
		Assert.False(flash.fireLight.enabled);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
