// Stand-in for the AngryAnt Behave runtime (Behave.Runtime): the base Tree, the agent interface and the
// forward delegates that the generated trees of BLEnemy and BLRealTimeCinemasLibrary are written against.
// Written from those trees' call sites; the trees themselves do the ticking, this only roots them.
using System;

namespace Behave.Runtime
{
	public enum BehaveResult { Running, Success, Failure }

	public delegate BehaveResult TickForward(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);
	public delegate BehaveResult TickForwardShort(Tree sender);
	public delegate BehaveResult TickForwardProperty();
	public delegate void ResetForward(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);
	public delegate void ResetForwardShort(Tree sender);
	public delegate void ResetForwardProperty(BehaveResult value);

	public interface IAgent
	{
		BehaveResult Tick(Tree sender, bool init);
		void Reset(Tree sender);
		int SelectTopPriority(Tree sender, params int[] IDs);
	}

	public static class Resources
	{
		public static float Time { get { return UnityEngine.Time.time; } }
		public static void Log(string message) { UnityEngine.Debug.Log(message); }
		public static void LogError(string message) { UnityEngine.Debug.LogError(message); }
	}

	public abstract class Tree
	{
		private IAgent agent;

		protected Tree() { }

		protected void Init(IAgent agent) { this.agent = agent; }

		// The root ticks as its own sender, so a finished run resets it and the next tick starts over.
		public BehaveResult Tick() { return Tick(agent, this, null); }
		public BehaveResult Tick(IAgent agent, object data) { return Tick(agent, this, data); }
		public void Reset() { Reset(agent, this, null); }

		public abstract int ActiveContext { get; }
		public abstract int ActiveID { get; }
		public abstract int LastTicked { get; }
		public abstract int ActiveComponent { get; }
		public abstract int LastTickedAction { get; set; }
		public abstract int LastTickedDecorator { get; set; }
		public abstract float Frequency { get; }
		public abstract float LastTickTime { get; }
		public abstract string Name { get; }
		public abstract bool TickInit { get; }
		public abstract bool DebugAvailable { get; }
		public abstract object AssetData { get; }
		public abstract object ActiveAssetComponent { get; }
		public abstract object ActiveReferenceTree { get; }

		public abstract BehaveResult Tick(IAgent agent, Tree sender, object data);
		public abstract void Reset(IAgent agent, Tree sender, object data);
		public abstract BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data);
		public abstract void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data);
		public abstract void SetInitForward(int id, TickForward init);
		public abstract void SetInitForward(int id, TickForwardShort init);
		public abstract void SetTickForward(int id, TickForward tick);
		public abstract void SetTickForward(int id, TickForwardShort tick);
		public abstract void SetTickForward(int id, TickForwardProperty tick);
		public abstract void SetResetForward(int id, ResetForward reset);
		public abstract void SetResetForward(int id, ResetForwardShort reset);
		public abstract void SetResetForward(int id, ResetForwardProperty reset);
		public abstract void ReflectForwards(object target);
		public abstract void ResetForwards();
	}
}

// Namespaces that game files import without using a type of theirs; a separate assembly needs a type in each.
namespace Behave.Runtime.Generic { public static class Namespace { } }
namespace Behave.Asset { public static class Namespace { } }
namespace Behave.Unity { public static class Namespace { } }
