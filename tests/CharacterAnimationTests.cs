/*
 * Loads a town level with the Kid and checks which clips his AnimationController's Animation plays
 * after stick gestures, projectile hits, direct speed calls and cinema mode. Each test builds the
 * scene through Level, reads the clips through Clips, and runs time with Run between each input
 * and its assertion.
 */
using UnityEngine;
using Xunit;

// The Kid's clips follow what he does: idle, walk, shoot, reload, get hit, die.
public class CharacterAnimationTests : GameTest
{
	static PlayerPointers Level()
	{
		Scene.Load("Town_02_Main");
		Scene.Cameras().gameObject.AddComponent<DeathEffect>();
		PlayerPointers player = Scene.Player(Vector3.zero);
		Scene.Level(LevelState.LEVEL.JERICO, l => l.normalState = Scene.State(l, "Normal", ""));
		Scene.Pointers();
		// Runs 1.5 s so that each test starts from the level's settled state rather than its first
		// frame.
		Run(1.5f);
		return player;
	}

	static Animation Clips(Component character) { return character.GetComponent<AnimationController>().animation; }

	static void Hit(Component character, float power)
	{
		ProjectileHitInfo hit = new ProjectileHitInfo();
		hit.power = power;
		hit.hitPosition = character.transform.position;
		// SendMessage reaches every component on the character that has HitWithProjectile, as a
		// real projectile hit would.
		character.SendMessage("HitWithProjectile", hit);
	}

	[Fact]
	public void KidIdlesWalksShootsFlinchesAndDies()
	{
		PlayerPointers player = Level();
		Animation clips = Clips(player);
		Assert.True(clips.IsPlaying("idle_01") || clips.IsPlaying("Cowboy_idle2"));

		Scene.Stick(new Vector2(100, 100), new Vector2(100, 0));
		Run(0.5f);
		Assert.True(clips.IsPlaying("Camina"));

		// Clearing the touches releases the walk stick so the next gesture starts fresh.
		Input.SetTouches();
		Run(0.5f);
		Scene.Stick(new Vector2(800, 150), new Vector2(0, 100));
		Run(0.2f);
		Assert.True(clips.IsPlaying("ShootGunUpperBody"));
		Input.SetTouches();
		Run(2f);

		// A weak hit of 10 is expected to play a flinch clip, and a hit of 1000 the death clip.
		Hit(player, 10f);
		Run(0.1f);
		Assert.True(clips.IsPlaying("Impacto_Delate") || clips.IsPlaying("Impacto_Atras"));
		Hit(player, 1000f);
		Run(0.1f);
		Assert.True(clips.IsPlaying("Muerte_01"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Slowed to a stop while playing backward, a clip turned forward speeds up forward.
	[Fact]
	public void ForwardAfterABackwardStopSpeedsUpForward()
	{
		PlayerPointers player = Level();
		AnimationController controller = player.GetComponent<AnimationController>();
		controller.Play("Camina");
		controller.SetSpeed(0.2f);
		controller.Backward();
		// Traced: speed 0.2 played backward, lowered by 0.2, stops at 0. Turned forward and raised
		// by 0.5, it must read 0.5.
		controller.SetLessSpeed(0.2f);
		controller.Forward();
		controller.SetMoreSpeed(0.5f);
		Assert.Equal(0.5f, Clips(player)["Camina"].speed);
	}

	// In a cinema the Kid stays idle whatever the sticks say; an empty revolver plays the reload.
	[Fact]
	public void CinemaKeepsIdleAndEmptyGunReloads()
	{
		PlayerPointers player = Level();
		Animation clips = Clips(player);
		player.GetComponent<CharacterAnimation>().cinemaMode = true;
		Scene.Stick(new Vector2(100, 100), new Vector2(100, 0));
		Run(0.5f);
		Assert.False(clips.IsPlaying("Camina"));
		Input.SetTouches();
		player.GetComponent<CharacterAnimation>().cinemaMode = false;

		// With one ready bullet, the first shot empties the revolver, so the reload clip is
		// expected within 0.5 s.
		player.weaponManager.weapons[0].readyBulletCount = 1;
		Scene.Stick(new Vector2(800, 150), new Vector2(0, 100));
		Run(0.5f);
		Assert.True(clips.IsPlaying("recarga_upper"));
		Assert.Empty(EngineLoop.Exceptions);
	}
}
