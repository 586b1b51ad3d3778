/*
 * Loads the JERICO level with the Kid, then opens tutorials either by picking up gold or by
 * calling the TutorialController. Each tutorial is checked through the renderer of its Text child,
 * the player controller and the HUD parts it hides.
 */
using UnityEngine;
using Xunit;

// Tutorial pop-ups that stop the player and hide HUD parts.
public class TutorialTests : GameTest
{
	static PlayerPointers Level()
	{
		PlayerPointers player = Scene.LevelWithPlayer(LevelState.LEVEL.JERICO, null);
		Run(2f);
		return player;
	}

	static Renderer Text(TutorialController tutorials, int index) { return tutorials.tutorials[index].transform.Find("Text").GetComponent<Renderer>(); }

	[Fact]
	public void FirstMoneyBagShowsTheMenuTutorialUntilClosed()
	{
		PlayerPointers player = Level();
		GameUI ui = GlobalPointers.Instance.gameUI;
		GameObject gold = new GameObject("Gold");
		gold.transform.position = new Vector3(3, 1, 0);
		gold.AddComponent<SphereCollider>().isTrigger = true;
		gold.AddComponent<GoldPickup>();
		// Moves the Kid 3 units along x into the gold's trigger. The first bag hides the gold,
		// freezes the Kid and shows tutorial 9 until its close button is tapped; the close also
		// records the first bag in the save data.
		player.GetComponent<CharacterController>().Move(new Vector3(3, 0, 0));
		Run(0.5f);
		Assert.False(gold.activeSelf);
		Assert.False(player.playerController.enabled);
		Assert.True(Text(ui.tutorialController, 9).enabled);
		Assert.True(ui.playerHUD.weaponButon1.IsHidden());
		Assert.False(ui.playerHUD.lifebarRoot.activeSelf);

		Scene.Tap(ui.tutorialController.tutorials[9].transform.Find("CloseButton").GetComponent<UIButton>());
		Run(0.5f);
		Assert.False(Text(ui.tutorialController, 9).enabled);
		Assert.True(player.playerController.enabled);
		Assert.False(ui.playerHUD.weaponButon1.IsHidden());
		Assert.True(ui.playerHUD.lifebarRoot.activeSelf);
		Assert.Equal(1, LoadSaveController.Instance.gameData.firstMoneyBagCollected);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A tutorial's end can open the next one; none opens once the campaign is finished.
	[Fact]
	public void ChainsOnEndAndStaysShutAfterTheCampaign()
	{
		PlayerPointers player = Level();
		TutorialController tutorials = GlobalPointers.Instance.gameUI.tutorialController;
		// Closing tutorial 0 then opens tutorial 1, and the Kid stays frozen through the whole
		// chain.
		tutorials.tutorials[0].gameObject.AddComponent<ShowTutorialOnTutorialEnd>().tutorialID = 1;
		tutorials.ShowTutorial(0);
		Run(0.5f);
		tutorials.Close();
		Run(0.5f);
		Assert.False(Text(tutorials, 0).enabled);
		Assert.True(Text(tutorials, 1).enabled);
		Assert.False(player.playerController.enabled);
		tutorials.Close();
		Run(0.5f);

		LoadSaveController.Instance.gameData.finishedCampaign = 1;
		// With finishedCampaign set, even this delayed request shows nothing and the Kid keeps
		// control.
		tutorials.ShowTutorial(2, 0.1f);
		Run(0.5f);
		Assert.False(Text(tutorials, 2).enabled);
		Assert.True(player.playerController.enabled);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
