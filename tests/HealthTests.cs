/*
 * Tests health, hit feedback, regeneration, stun and the HUD health pack in the level from
 * PlayerMovementTests.Level, using bandits made by WeaponTests.Bandit. Gunman sets a bandit's
 * revolver power and rate of fire, and Shoot fires it a counted number of single shots. Damage
 * labels are found by their visible text through DamageText. Each test checks health values, HUD
 * controls and saved game data, then asserts that the engine loop raised no exceptions.
 */
using UnityEngine;
using Xunit;

// Health (Health, HealthUpgradeSettings), hit feedback (damage texts, hit flash, BlinkOnHit/BlinkRenderer,
// lifebar shake), the Kid's regeneration, stun and its release by shaking the device (ShakeDevicePanel), and the
// HUD health pack that kills fill and a tap uses.
public class HealthTests : GameTest
{
	/// <summary>
	/// Read from GlobalPointers on each use rather than stored, since each test builds its own
	/// singletons.
	/// </summary>
	static PlayerHUDManager HUD { get { return GlobalPointers.Instance.playerHUD; } }

	// A listener registered with a character's Health, as wave spawners and bosses register.
	class DeathListener : MonoBehaviour
	{
		/// <summary>
		/// Counts Die messages; the death test expects exactly one, even after the bandit has been
		/// dead for a further second.
		/// </summary>
		public int deaths;
		void Die() { deaths++; }
	}

	// A bandit ahead of the Kid, whose revolver fires every tenth of a second and hits for `power`.
	static WeaponManager Gunman(float power)
	{
		// Placed 6 ahead of the Kid and turned 180 degrees, the bandit faces the Kid at the
		// origin.
		return WeaponTests.Bandit(new Vector3(0, 0, 6), 180, gun =>
		{
			gun.power = power;
			gun.rateOfFire = 0.1f;
		}).weaponManager;
	}

	// The bandit pulls the trigger once per shot (each shot a single bullet that lands within a few frames).
	static void Shoot(WeaponManager bandit, int shots)
	{
		for (int i = 0; i < shots; i++)
		{
			// The trigger is held for a single frame, so one bullet is fired. The 0.15 s wait
			// exceeds the 0.1 s rate of fire, so the next shot is not held back.
			bandit.NPCFireToggle(true);
			EngineLoop.Step();
			bandit.NPCFireToggle(false);
			Run(0.15f);
		}
	}

	static SpriteText DamageText(string text)
	{
		// Only visible labels count, and null comes back when none matches, which the health-pack
		// test relies on for the "0" label.
		foreach (SpriteText label in HUD.damageText.GetComponentsInChildren<SpriteText>())
			if (!label.IsHidden() && label.Text == text) return label;
		return null;
	}

	[Fact]
	public void AShotBanditLosesHealthFlashesBlinksAndShowsTheDamage()
	{
		PlayerMovementTests.Level(Vector3.zero);
		CharacterPointers bandit = WeaponTests.Bandit(new Vector3(0, 0, 6), 180, gun =>
		{
			GameObject go = gun.transform.parent.gameObject;
			go.AddComponent<BlinkOnHit>();
			go.GetComponent<BlinkRenderer>().objectRenderer = go.transform.Find("CowBoy/Mesh").GetComponent<Renderer>();
		});
		Health health = bandit.healthScript;
		Renderer body = bandit.characterRenderer;
		Run(0.2f);

		WeaponTests.HoldFire();
		// Steps up to 30 frames and stops at the first frame in which the bandit's health drops.
		for (int i = 0; i < 30 && health.health == health.maxHealth; i++) EngineLoop.Step();
		Input.SetTouches();

		float lost = health.maxHealth - health.health;
		Assert.True(lost > 0);
		// The damage label shows the lost health truncated to an integer.
		SpriteText text = DamageText(((int)lost).ToString());
		Assert.NotNull(text);
		// Only the green channel is compared with red's, which is 0.
		Assert.Equal(Color.red.g, text.Color.g);
		Assert.Same(health.gotHitMaterial, body.sharedMaterial);
		// Right after the hit the body uses the hit material and is blinked off. One second later
		// the normal material is back and the renderer is on.
		Assert.False(body.enabled);

		Run(1f);
		Assert.Same(health.normalMaterial, body.sharedMaterial);
		Assert.True(body.enabled);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void TheKidRegeneratesUpToHalfHealthAfterFiveQuietSeconds()
	{
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Health kid = player.characterPointers.healthScript;
		WeaponManager bandit = Gunman(70);
		Run(0.2f);

		Shoot(bandit, 1);
		// One 70-power shot leaves 30 and the bar at 0.3, so the Kid's maximum is 100.
		Assert.Equal(30f, kid.health);
		Assert.Equal(0.3f, HUD.healthProgressBar.Value, 3);

		// About 4.65 s after the hit, with the shot's 0.15 s wait included, is still under five
		// quiet seconds, so no health comes back yet.
		Run(4.5f);
		Assert.Equal(30f, kid.health);
		// Past five quiet seconds health rises to 50, half of 100. The further 3 s show it goes no
		// higher.
		Run(3f);
		Assert.Equal(50f, kid.health);
		Assert.Equal(0.5f, HUD.healthProgressBar.Value, 3);
		Run(3f);
		Assert.Equal(50f, kid.health);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void AnInvincibleBanditTakesNoDamageAndADeadOneDiesOnceFillingTheHealthPack()
	{
		PlayerMovementTests.Level(Vector3.zero);
		DeathListener listener = new GameObject("Listener").AddComponent<DeathListener>();
		CharacterPointers bandit = WeaponTests.Bandit(new Vector3(0, 0, 6), 180, gun =>
		{
			Health h = gun.transform.parent.GetComponent<Health>();
			// Both values are set to 20, so the later check of 20 shows that invincibility blocked
			// all damage.
			h.health = h.maxHealth = 20;
			h.invincible = true;
		});
		Health health = bandit.healthScript;
		health.RegisterObjectListener(listener.gameObject);
		Run(0.2f);

		WeaponTests.HoldFire();
		Run(0.5f);
		Assert.Equal(20f, health.health);
		// Even a blocked hit shows a damage label, reading "0".
		Assert.NotNull(DamageText("0"));

		health.invincible = false;
		Run(1.5f);
		Assert.True(health.IsDeath);
		float dead = health.health;
		// A second later health has not changed, and the listener has heard one death, so the
		// death was handled only once.
		Run(1f);
		Assert.Equal(dead, health.health);
		Assert.Equal(1, listener.deaths);
		// The kill adds 1 to the stored health pack.
		Assert.Equal(1, LoadSaveController.Instance.gameData.storedHealth);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void FiveQuickHitsStunTheKidUntilHeShakesTheDevice()
	{
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Health kid = player.characterPointers.healthScript;
		WeaponManager bandit = Gunman(1);
		Run(0.2f);

		// Four 1-power hits do not stun the Kid; the fifth does, which disables his movement and
		// weapon and hides the weapon button.
		Shoot(bandit, 4);
		Assert.False(kid.IsStunned());
		Shoot(bandit, 1);
		Assert.True(kid.IsStunned());
		Assert.False(player.playerController.enabled || player.weaponManager.enabled);
		Assert.True(HUD.weaponButon1.IsHidden());
		Assert.Contains("STUNNED!", GlobalPointers.Instance.gameUI.hudMessage.messageText.Text);

		// shaking: the accelerometer swings back and forth
		for (int i = 0; i < 6; i++)
		{
			// Six frames alternate x acceleration between 2 and 0, with z held at −1, a swing back
			// and forth that must end the stun.
			Input.acceleration = new Vector3(i % 2 == 0 ? 2 : 0, 0, -1);
			EngineLoop.Step();
		}
		Assert.False(kid.IsStunned());
		Assert.True(player.playerController.enabled && player.weaponManager.enabled);
		Assert.False(HUD.weaponButon1.IsHidden());
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void HitsThatLeaveTheKidBelowTenPercentDoNotStunHim()
	{
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Health kid = player.characterPointers.healthScript;
		WeaponManager bandit = Gunman(19);
		Run(0.2f);

		// Five 19-power hits take 95 of 100 and leave 5, below ten percent. So despite five quick
		// hits the Kid is not stunned.
		Shoot(bandit, 5);

		Assert.Equal(5f, kid.health);
		Assert.False(kid.IsStunned());
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void TheHealthPackHealsOnlyWhenItIsFullAndTheKidIsHurt()
	{
		// Seeded before the level loads, so the pack starts full and its button is visible.
		PlayerPrefs.SetInt("StoredHealth", 100);
		PlayerPointers player = PlayerMovementTests.Level(Vector3.zero);
		Health kid = player.characterPointers.healthScript;
		WeaponManager bandit = Gunman(40);
		Run(0.2f);
		Assert.False(HUD.healthPackButton.IsHidden());

		// at full health the pack is kept
		Scene.Tap(HUD.healthPackButton);
		Assert.NotNull(DamageText("MAX"));
		Assert.Equal(100, LoadSaveController.Instance.gameData.storedHealth);

		// A 40-power shot leaves 60. A tap on the full pack heals to 100, empties it and hides the
		// button.
		Shoot(bandit, 1);
		Scene.Tap(HUD.healthPackButton);
		Assert.Equal(100f, kid.health);
		Assert.Equal(0, LoadSaveController.Instance.gameData.storedHealth);
		Assert.True(HUD.healthPackButton.IsHidden());

		// the empty pack does nothing
		Shoot(bandit, 1);
		// The pack is empty, so tapping its progress button leaves the Kid at 60 and shows no "0"
		// label.
		Scene.Tap(HUD.healthPackProgressBtn);
		Assert.Equal(60f, kid.health);
		Assert.Null(DamageText("0"));
		Assert.Empty(EngineLoop.Exceptions);
	}
}
