// Stand-in for the Unity engine (UnityEngine): MonoBehaviour (lifecycle, Invoke, coroutines) and messages by reflection
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Handles script lifecycle, delayed calls, coroutines and calling methods by name. Activate,
	/// Deactivate, OnEnabledChanged and Dispose keep an awoken flag and a record of whether
	/// OnEnable was the last message sent, so OnEnable and OnDisable alternate and Awake runs only
	/// once. Coroutines and Invoke calls are registered with EngineLoop. A coroutine runs at once
	/// up to its first yield and keeps nested iterators on a stack. It records what it waits on: a
	/// frame, scaled seconds, a fixed step, the end of the frame, another coroutine or an
	/// AsyncOperation. When a coroutine ends, any coroutine that yielded it carries on. Messages
	/// finds methods by name through reflection, caches them per type and picks the overload that
	/// fits the argument.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		// Lifecycle state (not copied by Instantiate).
		[NonSerialized] internal bool awoken;
		[NonSerialized] internal bool started;
		[NonSerialized] bool enableSent;

		// The object became live (or the script was added to a live object): Awake once, then OnEnable.
		internal void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				EngineLoop.AddBehaviour(this);
				Messages.CallLifecycle(this, "Awake", null);
				if (destroyed || !gameObject.IsLive) return;
			}
			if (enabled && !enableSent)
			{
				enableSent = true;
				Messages.CallLifecycle(this, "OnEnable", null);
			}
		}

		// The object was deactivated: OnDisable, and its coroutines end.
		internal void Deactivate()
		{
			if (enableSent)
			{
				enableSent = false;
				Messages.CallLifecycle(this, "OnDisable", null);
			}
		}

		internal override void OnEnabledChanged()
		{
			if (!awoken || destroyed || !gameObject.IsLive) return;
			if (enabled && !enableSent)
			{
				enableSent = true;
				Messages.CallLifecycle(this, "OnEnable", null);
			}
			else if (!enabled && enableSent)
			{
				enableSent = false;
				Messages.CallLifecycle(this, "OnDisable", null);
			}
		}

		// Being destroyed: OnDisable, OnDestroy (only if it had woken), and nothing of it runs any more.
		internal void Dispose()
		{
			if (destroyed) return;
			Deactivate();
			if (awoken) Messages.CallLifecycle(this, "OnDestroy", null);
			EngineLoop.StopCoroutines(this, null);
			EngineLoop.CancelInvokes(this, null);
			EngineLoop.RemoveBehaviour(this);
		}

		// ---- Invoke ----

		public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }

		public void CancelInvoke() { EngineLoop.CancelInvokes(this, null); }

		public void CancelInvoke(string methodName) { EngineLoop.CancelInvokes(this, methodName); }

		public bool IsInvoking() { return EngineLoop.IsInvoking(this, null); }

		public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }

		// ---- Coroutines ----

		public Coroutine StartCoroutine(IEnumerator routine) { return StartRoutine(routine, null); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Messages.Pick(GetType(), methodName, value);
			if (m == null || m.ReturnType != typeof(IEnumerator))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine;
			try
			{
				routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
			return StartRoutine(routine, methodName);
		}

		internal Coroutine StartRoutine(IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (destroyed || gameObject == null || !gameObject.IsLive)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + (gameObject != null ? gameObject.name : "") + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine, methodName);
			EngineLoop.AddCoroutine(c);
			c.Resume();
			return c;
		}

		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, methodName); }

		public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, null); }
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	// A running coroutine: a stack of iterators (a yielded IEnumerator runs nested) and what it waits for.
	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait { None, Frame, Seconds, FixedUpdate, EndOfFrame, Routine, Async }

		internal readonly MonoBehaviour owner;
		internal readonly string methodName;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool finished;
		internal Wait wait;
		internal int yieldFrame;
		internal int yieldFixedStep;
		internal float resumeTime;
		internal AsyncOperation operation;
		readonly List<Coroutine> waiters = new List<Coroutine>();

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			this.methodName = methodName;
			stack.Push(routine);
		}

		// Runs the coroutine up to its next yield.
		internal void Resume()
		{
			wait = Wait.None;
			while (!finished)
			{
				if (owner.destroyed || owner.gameObject == null || !owner.gameObject.IsLive)
				{
					Stop();
					return;
				}
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) Stop();
					continue;
				}
				object yielded = top.Current;
				IEnumerator nested = yielded as IEnumerator;
				if (nested != null)
				{
					stack.Push(nested);
					continue;
				}
				WaitFor(yielded);
				return;
			}
		}

		void WaitFor(object yielded)
		{
			yieldFrame = Time.frameCount;
			if (yielded is WaitForSeconds)
			{
				wait = Wait.Seconds;
				resumeTime = Time.time + ((WaitForSeconds)yielded).seconds;
			}
			else if (yielded is WaitForFixedUpdate)
			{
				wait = Wait.FixedUpdate;
				yieldFixedStep = EngineLoop.fixedStepCount;
			}
			else if (yielded is WaitForEndOfFrame)
				wait = Wait.EndOfFrame;
			else if (yielded is Coroutine)
			{
				Coroutine other = (Coroutine)yielded;
				if (other.finished)
					wait = Wait.Frame;
				else
				{
					wait = Wait.Routine;
					other.waiters.Add(this);
				}
			}
			else if (yielded is AsyncOperation)
			{
				wait = Wait.Async;
				operation = (AsyncOperation)yielded;
			}
			else
				wait = Wait.Frame;
		}

		// Ends the coroutine; those that yielded it carry on at once.
		internal void Stop()
		{
			if (finished) return;
			finished = true;
			wait = Wait.None;
			EngineLoop.RemoveCoroutine(this);
			foreach (Coroutine waiter in waiters.ToArray())
				if (!waiter.finished && waiter.wait == Wait.Routine) waiter.Resume();
			waiters.Clear();
		}
	}

	// Finds and calls script methods by name (messages), with any visibility, with 0 or 1 parameter.
	internal static class Messages
	{
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		internal static MethodInfo[] Find(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!cache.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, MethodInfo[]>();
				cache[type] = byName;
			}
			MethodInfo[] methods;
			if (byName.TryGetValue(name, out methods)) return methods;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
			methods = list.ToArray();
			byName[name] = methods;
			return methods;
		}

		internal static bool Has(Type type, string name) { return Find(type, name).Length > 0; }

		// The method a message with this argument calls: the one-parameter form when the argument fits it, else the
		// parameterless one, else (to report the mismatch) the first one.
		internal static MethodInfo Pick(Type type, string name, object arg)
		{
			MethodInfo[] methods = Find(type, name);
			if (methods.Length == 0) return null;
			if (arg != null)
				foreach (MethodInfo m in methods)
				{
					ParameterInfo[] p = m.GetParameters();
					if (p.Length == 1 && p[0].ParameterType.IsInstanceOfType(arg)) return m;
				}
			foreach (MethodInfo m in methods)
				if (m.GetParameters().Length == 0) return m;
			return methods[0];
		}

		// Calls the method on one script; true when the script has a method of that name.
		internal static bool Call(MonoBehaviour target, string name, object arg, bool startCoroutines)
		{
			MethodInfo m = Pick(target.GetType(), name, arg);
			if (m == null) return false;
			object[] args = null;
			if (m.GetParameters().Length == 1)
			{
				if (arg == null)
				{
					Debug.LogError("Failed to call function " + name + " of class " + target.GetType().Name + "\nCalling function " + name + " with no parameters but the function requires 1.");
					return true;
				}
				args = new object[] { arg };
			}
			object result;
			try
			{
				result = m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return true;
			}
			catch (ArgumentException e)
			{
				Debug.LogError("Failed to call function " + name + " of class " + target.GetType().Name + ": " + e.Message);
				return true;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null && startCoroutines && !target.destroyed && target.gameObject.IsLive)
				target.StartRoutine(routine, null);
			return true;
		}

		internal static void CallLifecycle(MonoBehaviour target, string name, object arg)
		{
			Call(target, name, arg, true);
		}

		// A message to every script of a live object (enabled or not). True when one of them had the method.
		internal static bool SendToObject(GameObject go, string name, object arg)
		{
			if (go == null || !go.IsLive) return false;
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				if (Call(mb, name, arg, true)) received = true;
			}
			return received;
		}

		internal static void NoReceiver(string name, GameObject go)
		{
			Debug.LogError("SendMessage " + name + " has no receiver! (object '" + go.name + "')");
		}
	}
}
