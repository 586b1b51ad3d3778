using UnityEngine;
using Xunit;

// Job 1 and the start: the boot scene loads the save, fades the logos and reaches the main menu.
public class BootTests : GameTest
{
	[Fact]
	public void StartReachesTheMainMenu()
	{
		PlayerPrefs.SetInt("PlayerMoney0", 1234);
		BootSequence boot = Program.LoadBootScene();
		Run(1.5f);
		Assert.True(boot.logos.active);
		Run(4f);
		Assert.Equal(Program.MainMenuScene, Application.loadedLevelName);
		Assert.Equal(1234, LoadSaveController.Instance.gameData.money);
	}
}
