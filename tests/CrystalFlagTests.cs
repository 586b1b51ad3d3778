using UnityEngine;
using Xunit;

// The achievement ("Crystal") flags kept in the save: molotov kills and the $20000 fortune.
public class CrystalFlagTests : GameTest
{
	static PlayerPointers Level()
	{
		PlayerPointers player = Scene.LevelWithPlayer(LevelState.LEVEL.JERICO, null);
		Run(1f);
		return player;
	}

	[Fact]
	public void MolotovBlastKillingThreeSetsTheMolotovFlags()
	{
		Level();
		GameData data = LoadSaveController.Instance.gameData;
		// Three more kills bring the count to 22 + 3 = 25.
		data.enemiesKilledByMolotov = 22;
		Health[] bandits = new Health[3];
		for (int i = 0; i < 3; i++)
			bandits[i] = Scene.PlaceEnemy(Enemy.EnemyType.Attack, new Vector3(8 + i, 0, 8), null).GetComponent<Health>();
		Run(0.5f);

		// the molotov's blast, told by the Kid's weapon that the Kid threw it
		GameObject blast = new GameObject("MolotovBlast");
		blast.transform.position = new Vector3(9, 0, 8);
		ExplosionDamage damage = blast.AddComponent<ExplosionDamage>();
		damage.maxDamage = 5000f;
		// The blast reaches only the Enemy layer.
		damage.damageMask = 1 << LayerMask.NameToLayer("Enemy");
		// The source goes in before the explosion, so the kills are counted as the player's.
		blast.SendMessage("LayerSource", "Player");
		blast.SendMessage("Explosion");

		foreach (Health bandit in bandits) Assert.True(bandit.CharacterIsDead());
		Assert.Equal(25, data.enemiesKilledByMolotov);
		Assert.Equal(1, data.molotovKills25Completed);
		// The three bandits die in one blast, which gives three consecutive kills.
		Assert.Equal(1, data.molotovConsecutiveKills3Completed);
		LoadSaveController.Instance.Save();
		Assert.Equal(1, PlayerPrefs.GetInt("MolotovKills25Completed0"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Reaching $20000 unlocks the Sharp Dressed Man skin once; later money does not unlock it again.
	[Fact]
	public void FortuneFlagIsSetOnce()
	{
		PlayerPointers player = Level();
		GameData data = LoadSaveController.Instance.gameData;
		// Adding 25 to 19990 gives 20015, crossing 20000.
		data.money = 19990;
		LoadSaveController.Instance.gameData.GetMoney(25);
		Assert.Equal(1, data.money20000Completed);
		Assert.True(player.skins[3].unlocked);
		player.skins[3].unlocked = false;
		// The flag is already 1, so crossing the mark again leaves the skin locked.
		data.GetMoney(25);
		Assert.False(player.skins[3].unlocked);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
