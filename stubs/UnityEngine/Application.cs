// Stand-in for the Unity engine (UnityEngine): Application (level loading, platform, URL, quit), Debug and Gizmos
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool done;

		public bool isDone { get { return done; } }
		/// <summary>
		/// Only 0 or 1: a load completes all at once at the end of a frame, while Unity reports
		/// intermediate progress as it loads.
		/// </summary>
		public float progress { get { return done ? 1f : 0f; } }
	}

	// Scenes are not written: loading one destroys what DontDestroyOnLoad did not keep, at the end of the frame,
	// then every remaining script gets OnLevelWasLoaded(index).
	public static class Application
	{
		static readonly Dictionary<string, int> levelIndices = new Dictionary<string, int>();
		static string pendingLevel;
		static int pendingIndex;
		static AsyncOperation pendingOperation;
		static int currentLevel;
		static string currentLevelName = "";
		static string openedUrl;

		static Application() { Reset(); }

		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		/// <summary>
		/// Fixed values: an iPhone player that is not the editor, whatever machine runs this,
		/// whereas Unity reports the actual platform and editor state.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.IPhonePlayer; } }
		public static int loadedLevel { get { return currentLevel; } }
		public static string loadedLevelName { get { return currentLevelName; } }

		// Harness getter (not Unity API): the last URL given to OpenURL.
		public static string lastOpenedURL { get { return openedUrl; } }

		public static void LoadLevel(string name) { Queue(name, IndexOf(name)); }

		public static void LoadLevel(int index) { Queue(NameOf(index), index); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			pendingOperation = new AsyncOperation();
			return pendingOperation;
		}

		public static AsyncOperation LoadLevelAsync(int index)
		{
			LoadLevel(index);
			pendingOperation = new AsyncOperation();
			return pendingOperation;
		}

		static void Queue(string name, int index)
		{
			pendingLevel = name;
			pendingIndex = index;
			if (pendingOperation != null)
			{
				pendingOperation.done = true;
				pendingOperation = null;
			}
		}

		// Scene names get indices in the order they are first loaded; "BootScene" is 0.
		static int IndexOf(string name)
		{
			int index;
			if (!levelIndices.TryGetValue(name, out index))
			{
				// An unknown name gets the next free index and is loaded; Unity only loads scenes
				// listed in the build settings.
				index = levelIndices.Count;
				levelIndices[name] = index;
			}
			return index;
		}

		static string NameOf(int index)
		{
			foreach (KeyValuePair<string, int> pair in levelIndices)
				if (pair.Value == index) return pair.Key;
			return "";
		}

		internal static void PerformPendingLoad()
		{
			if (pendingLevel == null) return;
			string name = pendingLevel;
			int index = pendingIndex;
			AsyncOperation operation = pendingOperation;
			pendingLevel = null;
			pendingOperation = null;
			EngineLoop.DestroySceneForLoad();
			currentLevel = index;
			currentLevelName = name;
			Time.levelLoadTime = Time.timeValue;
			if (operation != null) operation.done = true;
			foreach (MonoBehaviour mb in EngineLoop.Behaviours())
			{
				if (mb.destroyed || !mb.gameObject.IsLive) continue;
				if (Messages.Has(mb.GetType(), "OnLevelWasLoaded")) Messages.Call(mb, "OnLevelWasLoaded", index, true);
			}
		}

		public static void OpenURL(string url)
		{
			openedUrl = url;
			// The URL is only recorded and printed; nothing is opened.
			Console.WriteLine("OpenURL: " + url);
		}

		// Sends OnApplicationQuit, saves PlayerPrefs and ends EngineLoop.Run.
		public static void Quit()
		{
			if (EngineLoop.QuitRequested) return;
			EngineLoop.RequestQuit();
			foreach (MonoBehaviour mb in EngineLoop.Behaviours())
			{
				if (mb.destroyed) continue;
				if (Messages.Has(mb.GetType(), "OnApplicationQuit")) Messages.Call(mb, "OnApplicationQuit", null, true);
			}
			PlayerPrefs.Save();
		}

		internal static void Reset()
		{
			levelIndices.Clear();
			levelIndices["BootScene"] = 0;
			pendingLevel = null;
			pendingOperation = null;
			currentLevel = 0;
			currentLevelName = "";
			openedUrl = null;
		}
	}

	public static class Debug
	{
		// A development build when the environment variable THEKID_DEBUG_BUILD is 1; a release build otherwise.
		public static bool isDebugBuild { get { return Environment.GetEnvironmentVariable("THEKID_DEBUG_BUILD") == "1"; } }

		public static void Log(object message) { Console.WriteLine(Text(message)); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + Text(message)); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + Text(message)); }
		public static void LogError(object message, Object context) { LogError(message); }

		// As Unity logs an exception a script threw: the error, then the script frames (the engine's own cut off).
		internal static void LogException(Exception exception)
		{
			EngineLoop.Exceptions.Add(exception);
			StringBuilder text = new StringBuilder("Error: " + exception.GetType().Name + ": " + exception.Message);
			foreach (string line in (exception.StackTrace ?? "").Split('\n'))
			{
				if (line.Contains("at System.Reflection.") || line.Contains("at System.RuntimeMethodHandle.")) break;
				text.Append('\n').Append(line.TrimEnd('\r'));
			}
			Console.WriteLine(text.ToString());
		}

		static string Text(object message) { return message == null ? "Null" : message.ToString(); }

		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}

	public static class Gizmos
	{
		public static Color color = Color.white;

		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
