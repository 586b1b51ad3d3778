using UnityEngine;
using Xunit;

// Bounty mode: the unlocked bounties listed in the quick-play menu, a bounty played in its level on the
// clock, its best time kept and its reward paid once.
public class BountyTests : GameTest
{
	// The quick-play menu lists the bounties the save has unlocked; picking one and pressing Play loads its
	// level in its bounty state, on Normal whatever difficulty was last chosen.
	[Fact]
	public void UnlockedBountyPlaysFromTheList()
	{
		// Only IDs 1 and 2 are unlocked, so Mad Dog is left out: list item 0 is Bad Bill, item 1
		// is Ugly Joe.
		PlayerPrefs.SetInt("UnlockedBountyID1", 1);
		PlayerPrefs.SetInt("UnlockedBountyID2", 1);
		Scene.Load("MainMenuTown");
		BountiesController bounties = LevelSelectTests.QuickPlayMenu(new QuickPlayLevel[0], new[] {
			Bounty(BOUNTY_ID.BOUNTY_0, "Mad Dog", 200, "Town_02_Main", 0),
			Bounty(BOUNTY_ID.BOUNTY_1, "Bad Bill", 300, "Jerico", 1),
			Bounty(BOUNTY_ID.BOUNTY_2, "Ugly Joe", 500, "Hideout", 0)
		}).bountiesController;
		// Hard is chosen here; playing a bounty must force Normal.
		GameState.Instance.difficulty = GameState.DIFFICULY.HARD;
		Run(0.5f);

		Assert.Equal(2, bounties.UnlockedBountyCount);
		BountyLevelItem joe = bounties.bountiesList.GetItem(1).GetComponent<BountyLevelItem>();
		Assert.Equal("Bad Bill", bounties.bountiesList.GetItem(0).GetComponent<BountyLevelItem>().bountyNameLabel.Text);
		Assert.Equal("Ugly Joe", joe.bountyNameLabel.Text);
		Assert.Equal("$500", joe.rewardLabel.Text);

		Scene.Tap(joe.listItem);
		Scene.Tap(bounties.playBountyButton);
		Run(3f);
		Assert.Equal("Hideout", Application.loadedLevelName);
		Assert.Equal(Mission.MISION_TYPE.Bounty, LevelState.Instance.nextLevelMission);
		// Ugly Joe's bountyIndex 0 is carried into the level.
		Assert.Equal(0, LevelState.Instance.nextLevelBountyIndex);
		Assert.Equal(GameState.GAME_MODE.BOUNTY, GameState.Instance.gameMode);
		Assert.Equal(GameState.DIFFICULY.NORMAL, GameState.Instance.difficulty);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// In the bounty's level the clock runs from Start Mission (not while the pause menu is open); bringing the
	// bounty in saves the time as its best and pays the reward. A faster second run betters the best time,
	// offers the repeat reward, and pays nothing again.
	[Fact]
	public void BountyRunKeepsTheBestTimeAndPaysOnce()
	{
		// Sets the state the bounty list would set, with index 1, Bad Bill's state.
		GameState.Instance.arcadeMode = true;
		GameState.Instance.gameMode = GameState.GAME_MODE.BOUNTY;
		LevelState.Instance.nextLevelMission = LevelState.Instance.currentLevelMission = Mission.MISION_TYPE.Bounty;
		LevelState.Instance.nextLevelBountyIndex = LevelState.Instance.currentLevelBountyIndex = 1;
		Scene.Load("Jerico");
		int money = LoadSaveController.Instance.gameData.money;
		MissionMenu missionMenu = GlobalPointers.Instance.gameUI.missionMenu;
		HUDTimer timer = GlobalPointers.Instance.playerHUD.hudTimer;

		Health boss = BountyLevel();
		Assert.Equal("$300", missionMenu.missionRewardMoneyLabel.Text);
		Scene.Tap(missionMenu.startMissionButton);
		Assert.False(timer.minText.IsHidden());
		Assert.True(timer.bestText.IsHidden());
		// 2.5 s on the clock, 1 s paused behind the menu, 2 s more: about 4.5 s is saved, hence
		// 4.4 to 4.6.
		Run(2.5f);
		Scene.Tap(GlobalPointers.Instance.menuController.mapToggle);
		Run(1f);
		Scene.Tap(GlobalPointers.Instance.menuController.mapToggle);
		Run(2f);
		boss.ApplyDamage(10000);
		Run(3f);
		// The best time is keyed Bounty_<level>_<index>, and the paid flag is keyed
		// Bounty_RewardGiven_<level>_<index>.
		Assert.InRange(PlayerPrefs.GetFloat("Bounty_Jerico_1"), 4.4f, 4.6f);
		Assert.Equal(1, PlayerPrefs.GetInt("Bounty_RewardGiven_Jerico_1"));
		Assert.Equal(money + 300, PlayerPrefs.GetInt("PlayerMoney0"));

		Scene.Load("Jerico");
		boss = BountyLevel();
		// With the reward already paid, the window offers the repeat amount.
		Assert.Equal("$50", missionMenu.missionRewardMoneyLabel.Text);
		Scene.Tap(missionMenu.startMissionButton);
		// The saved 4.5 s shows as 00:04.
		Assert.Equal("Best 00:04", timer.bestText.Text);
		Run(2.5f);
		boss.ApplyDamage(10000);
		Run(3f);
		// 2.5 s beats 4.5 s and replaces it, but the money stays where the first run left it.
		Assert.InRange(PlayerPrefs.GetFloat("Bounty_Jerico_1"), 2.4f, 2.6f);
		Assert.Equal(money + 300, PlayerPrefs.GetInt("PlayerMoney0"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The bounty level: the player, bounty states 0 and 1, the second one hunting a bandit boss for $300
	// ($50 on a repeat); its mission window is up.
	static Health BountyLevel()
	{
		PlayerPointers player = Scene.PlayerWithCameras();
		Health boss = LevelSelectTests.Boss(new Vector3(30, 0, 30));
		Scene.Level(LevelState.LEVEL.JERICO, l => {
			// The position in bountyStates is the bounty index; only state 1 hunts the boss.
			l.bountyStates = new[] { Scene.State(l, "Bounty0", "Bring in Mad Dog"), Scene.State(l, "Bounty1", "Bring in Bad Bill") };
			Mission mission = l.bountyStates[1].GetComponent<Mission>();
			mission.rewardMoney = 300;
			mission.rewardMoneyRepeat = 50;
			BountyHunter hunter = l.bountyStates[1].AddComponent<BountyHunter>();
			hunter.healthBoss = boss;
			hunter.followArrow = player.arrowIndicator;
		});
		Scene.Pointers();
		Run(1f);
		return boss;
	}

	// A bounty already brought in (its best time saved) before its reward was paid: the list pays it when it
	// loads, and never again.
	[Fact]
	public void ListPaysACompletedBountyOnlyOnce()
	{
		PlayerPrefs.SetInt("UnlockedBountyID1", 1);
		// A best time is saved but no paid flag, so the list pays the reward when it loads.
		PlayerPrefs.SetFloat("Bounty_Jerico_1", 40);
		Scene.Load("MainMenuTown");
		int money = LoadSaveController.Instance.gameData.money;
		BountyParams[] bounties = { Bounty(BOUNTY_ID.BOUNTY_1, "Bad Bill", 300, "Jerico", 1) };
		LevelSelectTests.QuickPlayMenu(new QuickPlayLevel[0], bounties);
		Run(0.5f);
		Assert.Equal(money + 300, PlayerPrefs.GetInt("PlayerMoney0"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bounty_RewardGiven_Jerico_1"));

		Scene.Load("MainMenuTown");
		LevelSelectTests.QuickPlayMenu(new QuickPlayLevel[0], bounties);
		Run(0.5f);
		// On the second load the flag is set and the money stays unchanged.
		Assert.Equal(money + 300, LoadSaveController.Instance.gameData.money);
		Assert.Empty(EngineLoop.Exceptions);
	}

	static BountyParams Bounty(BOUNTY_ID id, string name, int reward, string levelName, int index)
	{
		BountyParams bounty = new BountyParams();
		bounty.bountyID = id;
		bounty.bountyName = name;
		bounty.rewardAmount = reward;
		bounty.levelName = levelName;
		bounty.bountyIndex = index;
		return bounty;
	}
}
