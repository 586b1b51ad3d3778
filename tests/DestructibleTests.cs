/*
 * Builds a level through the enemy-wave helper, adds crates, a bridge or a rock slide to its state
 * object, and then shoots them, sends them messages or cues them. Each test checks the outcome
 * through enemy health, the HUD counter text, the game-over menu or the spawn count of the effects
 * pool. Every object is built inactive and switched on at the end, so its components start with
 * their fields already set.
 */
using UnityEngine;
using Xunit;

// Destructible objects (HitObject) and scripted explosions (MultiExplosion, ExplosiveRockSlide).
public class DestructibleTests : GameTest
{
	/// <summary>
	/// The build callback receives the level's state object, so that everything built in it belongs
	/// to that state.
	/// </summary>
	static GameObject Level(Mission.MISION_TYPE mission, System.Action<GameObject> build)
	{
		return EnemyWaveTests.Level(mission, build);
	}

	// A crate of dynamite: it takes 30 damage, then blows up (the charge inside hurts the enemies around) and,
	// if `destroy`, is removed.
	static HitObject Crate(GameObject state, Vector3 position, bool destroy, System.Action<HitObject> configure = null)
	{
		GameObject crate = Scene.Child(state, "Crate", position);
		// Unity calls Awake and OnEnable only when the object is switched on at the end, after
		// canDestroy, destroyObject and the charge are set.
		crate.SetActive(false);
		crate.AddComponent<BoxCollider>();
		HitObject hitObject = crate.AddComponent<HitObject>();
		hitObject.canDestroy = true;
		hitObject.destroyObject = destroy;
		GameObject charge = Scene.Child(crate, "Charge", Vector3.zero);
		// The charge damages only the Enemy layer, which is why a placed enemy beside the crate
		// loses health when the crate blows.
		charge.AddComponent<ExplosionDamage>().damageMask = 1 << LayerMask.NameToLayer("Enemy");
		if (configure != null) configure(hitObject);
		crate.SetActive(true);
		return hitObject;
	}

	// The state's objective counter: when the state is set up, it counts the crates left as they report their death.
	static void Counter(GameObject state, params HitObject[] crates)
	{
		GameObject go = Scene.Child(state, "CrateCounter", Vector3.zero);
		go.SetActive(false);
		// The counter is given the crates to count. With two crates the HUD reads "2", and it
		// reads "1" after one of them blows.
		go.AddComponent<ContadorBarrilesHadesCanyon>().barriles = crates;
		go.SetActive(true);
	}

	static string CounterText { get { return GlobalPointers.Instance.playerHUD.hudCounter.counterText.Text; } }

	[Fact]
	public void CrateShotDownBlowsUpHurtsTheEnemiesAroundAndIsCounted()
	{
		HitObject crate = null;
		Level(Mission.MISION_TYPE.Normal, state =>
		{
			crate = Crate(state, new Vector3(4, 0, 10), true);
			Counter(state, crate, Crate(state, new Vector3(-4, 0, 10), true));
		});
		Health enemy = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(6, 0, 10), null).GetComponent<Health>();
		Run(0.5f);
		Assert.Equal("2", CounterText);

		// The first 20 damage is below the crate's 30, so the crate stands and the enemy stays at
		// full health. The second 20 brings the total to 40.
		Scene.Shoot(crate, 20);
		Run(0.1f);
		Assert.False(crate.IsDestroyed);
		Assert.Equal(enemy.maxHealth, enemy.health);

		Scene.Shoot(crate, 20);
		Run(0.1f);
		// Unity's overloaded equality makes a destroyed component compare equal to null. It is
		// destroyed here because destroy was true.
		Assert.True(crate == null);
		Assert.True(enemy.health < enemy.maxHealth);
		Assert.Equal("1", CounterText);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void BlownCrateIgnoresFurtherHits()
	{
		HitObject crate = null;
		Level(Mission.MISION_TYPE.Normal, state =>
		{
			// With destroy false the blown crate stays in the scene, so later hits can still reach
			// it.
			crate = Crate(state, new Vector3(4, 0, 10), false);
			Counter(state, crate, Crate(state, new Vector3(-4, 0, 10), false));
		});
		Health enemy = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(6, 0, 10), null).GetComponent<Health>();
		Run(0.5f);
		Scene.Shoot(crate, 40);
		Run(0.1f);
		float health = enemy.health;
		Assert.Equal("1", CounterText);

		// A hit and a MessageDestroy after the blow leave the enemy's health and the counter
		// unchanged, so the crate neither explodes nor is counted twice.
		Scene.Shoot(crate, 40);
		crate.SendMessage("MessageDestroy");
		Run(0.1f);
		Assert.True(crate.IsDestroyed);
		Assert.Equal(health, enemy.health);
		Assert.Equal("1", CounterText);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void CratesHoldInSurvival()
	{
		HitObject crate = null;
		// In a Survival mission even 1000 damage, far over 30, leaves the crate standing.
		Level(Mission.MISION_TYPE.Survival, state => crate = Crate(state, new Vector3(4, 0, 10), true));
		Scene.Shoot(crate, 1000);
		Run(0.5f);
		Assert.True(crate != null);
		Assert.False(crate.IsDestroyed);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void DefendedWagonDestroyedEndsTheGame()
	{
		HitObject wagon = null;
		Level(Mission.MISION_TYPE.Normal, state => wagon = Crate(state, new Vector3(4, 0, 10), false, w =>
		{
			// Tracing the threshold of 100: a 25 damage shot leaves 75, so the bar reads 0.75.
			// Another 80 brings the total to 105, past 100, and the game-over menu appears within
			// 2.5 s.
			w.healthToDestroy = 100;
			w.showHealthBar = true;
			w.gameOverOnDeath = true;
			w.gameOverMessage = "They blew up the wagon!";
		}));
		// indexHealthBar picks which of the HUD's extra life bars shows this object.
		UIProgressBar bar = GlobalPointers.Instance.playerHUD.extraLifeBars[wagon.indexHealthBar];
		Scene.Shoot(wagon, 25);
		Assert.Equal(0.75f, bar.Value, 3);
		Assert.False(GlobalPointers.Instance.gameUI.gameOverMenu.IsVisible);

		Scene.Shoot(wagon, 80);
		Run(2.5f);
		Assert.True(GlobalPointers.Instance.gameUI.gameOverMenu.IsVisible);
		Assert.Equal("They blew up the wagon!", GlobalPointers.Instance.gameUI.gameOverMenu.gameOverText.Text);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void BridgeWornDownThroughItsPartsBlowsUpEveryPart()
	{
		HitObject bridge = null;
		HitObject[] parts = new HitObject[2];
		Level(Mission.MISION_TYPE.Normal, state =>
		{
			GameObject go = Scene.Child(state, "Bridge", new Vector3(0, 0, 10));
			go.SetActive(false);
			bridge = go.AddComponent<HitObject>();
			bridge.canDestroy = true;
			// Each part passes its hits up to the bridge, and the bridge passes its explosion down
			// to the parts. The 20 damage to each part stays under a part's own 30, yet after the
			// second part is hit the bridge goes down and the enemies beside both parts are hurt.
			bridge.reportExplosionToChildren = true;
			for (int i = 0; i < 2; i++)
				parts[i] = Crate(go, new Vector3(12 * i - 6, 0, 0), false, part => part.reportHitToParent = true);
			go.SetActive(true);
		});
		Health[] enemies = {
			Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(-8, 0, 10), null).GetComponent<Health>(),
			Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(8, 0, 10), null).GetComponent<Health>() };
		Run(0.5f);
		Scene.Shoot(parts[0], 20);
		Run(0.1f);
		Assert.False(bridge.IsDestroyed);
		Assert.False(parts[0].IsDestroyed);

		Scene.Shoot(parts[1], 20);
		Run(0.1f);
		Assert.True(bridge.IsDestroyed);
		Assert.All(enemies, e => Assert.True(e.health < e.maxHealth));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void RockSlideBlastsItsRocksLooseOnceOnItsCue()
	{
		ExplosiveRockSlide slide = null;
		GameObject cue = null;
		Level(Mission.MISION_TYPE.Normal, state =>
		{
			GameObject go = Scene.Child(state, "RockSlide", new Vector3(0, 0, 15));
			go.SetActive(false);
			MultiExplosion explosion = go.AddComponent<MultiExplosion>();
			explosion.explosionPoint = new[] { Scene.Child(go, "Blast", Vector3.zero).transform };
			explosion.fxManager = Scene.Effects();
			explosion.explosiveForce = 500;
			explosion.explosiveForceRadius = 6;
			explosion.explosionForceMask = 1;
			// With blasts every 0.5 s over 1.5 s, the test expects four spawns in total.
			explosion.frequency = 0.5f;
			explosion.time = 1.5f;
			explosion.explodeOnlyOnce = true;
			slide = go.AddComponent<ExplosiveRockSlide>();
			slide.explosion = explosion;
			slide.rocks = new Rigidbody[3];
			for (int i = 0; i < 3; i++)
			{
				// The rocks sit in front of the blast point and stay kinematic until the cue, so
				// only the blast sets them moving in +z.
				GameObject rock = Scene.Child(go, "Rock" + i, new Vector3(i - 1, 1, 1));
				rock.AddComponent<SphereCollider>();
				slide.rocks[i] = rock.AddComponent<Rigidbody>();
				slide.rocks[i].isKinematic = true;
			}
			go.SetActive(true);
			cue = Scene.Child(state, "Dialog", Vector3.zero);
			cue.SetActive(false);
			// When the cue object receives "DialogOver", it sends "StartEffect" to the rock
			// slide's object.
			SendMessageOnDialogEnd send = cue.AddComponent<SendMessageOnDialogEnd>();
			send.reciever = go;
			send.message = "StartEffect";
			cue.SetActive(true);
		});
		// The pool is read before anything runs, so its spawn count covers every blast.
		PreAllocatedObjectManager blasts = slide.explosion.fxManager.Simple2DEffectsPool;
		Run(1f);
		Vector3 start = slide.rocks[1].position;
		Assert.All(slide.rocks, r => Assert.True(r.isKinematic));

		cue.SendMessage("DialogOver");
		Run(0.1f);
		Assert.All(slide.rocks, r => Assert.False(r.isKinematic));
		Run(3f);
		Assert.Equal(4, blasts.GetSpawnCount());
		Assert.True(slide.rocks[1].position.z > start.z + 2);
		// After 11 more seconds the count is still four, so the blasts do not repeat on their own.
		Run(11f);
		Assert.Equal(4, blasts.GetSpawnCount());

		// Blown once: a second cue brings no new blasts.
		cue.SendMessage("DialogOver");
		Run(2f);
		Assert.Equal(4, blasts.GetSpawnCount());
		Assert.Empty(EngineLoop.Exceptions);
	}
}
