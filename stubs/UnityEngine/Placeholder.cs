// Stand-in for the Unity engine: a first placeholder, replaced by the full stand-in.
namespace UnityEngine
{
	public static class Time { public static float time; }
	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
		public static void LogError(object message) { System.Console.WriteLine(message); }
	}
}
