using UnityEngine;
using Xunit;

// The lite build's story ends at the upsell splash, whose buttons open the App Store or go back to the town.
public class LiteVersionTests : GameTest
{
	// The end of the lite build's last cinema, as RealTimeCinema reports it to its object.
	static void EndCinema()
	{
		Scene.Load("Town_02_Main");
		GameObject cinema = new GameObject("LastCinema");
		// Ends at the upsell splash in the lite build and loads levelToLoad otherwise.
		LoadLevelOnCinemaEnd end = cinema.AddComponent<LoadLevelOnCinemaEnd>();
		end.levelToLoad = "Town_03";
		end.liteVersionEnd = true;
		end.liteVersionEndSplash = "LiteVersionSplash";
		// The same message RealTimeCinema sends its object when the cinema ends.
		cinema.SendMessage("CinemaFinished");
		// Five seconds let the scene load finish.
		Run(5f);
	}

	static LiteVersionSplashController Splash()
	{
		GameObject go = new GameObject("Splash");
		go.SetActive(false);
		LiteVersionSplashController splash = go.AddComponent<LiteVersionSplashController>();
		splash.buyGameButton = Scene.Child(go, "Buy", Vector3.zero).AddComponent<UIButton>();
		splash.exitButton = Scene.Child(go, "Exit", Vector3.zero).AddComponent<UIButton>();
		go.SetActive(true);
		Run(0.1f);
		return splash;
	}

	[Fact]
	public void LiteStoryEndsAtTheSplashThatSellsTheGame()
	{
		// The flag is set before the cinema ends, so the splash loads instead of levelToLoad.
		GameState.Instance.IsLiteVersion = true;
		EndCinema();
		Assert.Equal("LiteVersionSplash", Application.loadedLevelName);
		LiteVersionSplashController splash = Splash();
		Scene.Tap(splash.buyGameButton);
		Assert.Equal("itms://phobos.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=APP_STORE_ID&mt=8", Application.lastOpenedURL);
		Scene.Tap(splash.exitButton);
		Run(5f);
		Assert.Equal("MainMenuTown", Application.loadedLevelName);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The full build's story goes on to the next level; the HD build's splash links the HD game.
	[Fact]
	public void FullBuildGoesOnAndHDLinksTheHDGame()
	{
		// Without the lite flag, the cinema's end loads levelToLoad.
		EndCinema();
		Assert.Equal("Town_03", Application.loadedLevelName);
		// IsHD is set just before the splash is built and changes only the id in the store link.
		GameState.Instance.IsHD = true;
		Scene.Tap(Splash().buyGameButton);
		Assert.Equal("itms://phobos.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=HD_APP_STORE_ID&mt=8", Application.lastOpenedURL);
	}
}
