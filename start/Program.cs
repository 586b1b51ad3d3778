// The start: Unity's player loads the first scene, BootScene, whose object runs BootSequence.
// This does that host part and no more, then runs the frame loop for the game seconds given
// on the command line (default 10) or until the game quits.
using System.Globalization;
using UnityEngine;

public static class Program
{
	public const string MainMenuScene = "MainMenuTown";

	// The boot scene's objects as the scene holds them: OrientationControl (it stays for the whole run) and
	// BootSequence with its (blank) logos and splash.
	public static BootSequence LoadBootScene()
	{
		new GameObject("OrientationControl").AddComponent<OrientationControl>();
		GameObject boot = new GameObject("BootSequence");
		BootSequence sequence = boot.AddComponent<BootSequence>();
		sequence.mainMenuScene = MainMenuScene;
		sequence.logos = new GameObject("Logos");
		sequence.logos.SetActiveRecursively(false);
		sequence.zalrizoSplash = new GameObject("ZalrizoSplash");
		return sequence;
	}

	public static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 10f;
		LoadBootScene();
		EngineLoop.Run(seconds);
		Debug.Log("Loaded level: " + Application.loadedLevelName);
		return 0;
	}
}
