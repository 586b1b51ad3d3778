using System;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a fresh run of the player: an empty scene, time at 0, its own empty PlayerPrefs file,
// and the game's singletons not yet made.
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// The process id keeps concurrent test processes from sharing one prefs file.
	/// </summary>
	static readonly string prefsPath = Path.Combine(Path.GetTempPath(), "thekid-tests-" + Environment.ProcessId + ".txt");

	protected GameTest()
	{
		// The path is set before DeleteAll, so the deletion empties this test's own file.
		Environment.SetEnvironmentVariable("THEKID_PLAYERPREFS", prefsPath);
		Environment.SetEnvironmentVariable("THEKID_DEBUG_BUILD", null);
		EngineLoop.Reset();
		PlayerPrefs.DeleteAll();
		// Clears every static field named `instance` in the game's assembly, so each singleton is
		// made anew.
		foreach (Type type in typeof(GameState).Assembly.GetTypes())
		{
			FieldInfo instance = type.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
			if (instance != null) instance.SetValue(null, null);
		}
		// A fixed seed gives every test the same random sequence.
		UnityEngine.Random.seed = 1;
	}

	public void Dispose()
	{
		EngineLoop.Reset();
	}

	// Runs frames for the given game seconds.
	protected static void Run(float seconds) { EngineLoop.Run(seconds); }
}
