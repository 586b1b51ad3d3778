// Stand-in for the Unity engine (UnityEngine): the player's frame loop (EngineLoop, a harness entry) and Time
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// Harness entry (not Unity API): steps frames as Unity's player does.
	// Frame order: time advances; Input edges; Start; FixedUpdate + physics (0..n fixed steps); Start; Update;
	// Invoke; coroutines; Start (objects switched on this frame); animations and audio; LateUpdate; visibility;
	// WaitForEndOfFrame; destroys; level load.
	public static class EngineLoop
	{
		public static float DeltaTime = 1f / 30f;

		static readonly List<GameObject> sceneObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> delayedDestroys = new List<KeyValuePair<Object, float>>();
		static readonly List<Object> pendingDestroys = new List<Object>();
		internal static int fixedStepCount;
		static bool quit;

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
			public float repeat;
		}

		public static bool QuitRequested { get { return quit; } }

		// Harness: the exceptions that scripts threw and the engine caught and logged, as Unity does.
		public static readonly List<Exception> Exceptions = new List<Exception>();

		internal static void RequestQuit() { quit = true; }

		public static void Step() { Step(DeltaTime); }

		public static void Step(float dt)
		{
			Time.BeginFrame(dt);
			Input.BeginFrame();

			RunStarts();
			// As many fixed steps run as the elapsed game time allows, with no upper bound,
			// whereas Unity limits the catch-up per frame by Time.maximumDeltaTime; the 1E-05
			// slack lets a step that is due exactly now run despite float rounding.
			while (Time.fixedTimeValue + Time.fixedDeltaTime <= Time.timeValue + 1E-05f)
			{
				Time.BeginFixedStep();
				RunStarts();
				CallEach("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
				fixedStepCount++;
				ResumeCoroutines(Coroutine.Wait.FixedUpdate);
				Time.EndFixedStep();
			}

			RunStarts();
			CallEach("Update");
			RunInvokes();
			ResumeCoroutines(Coroutine.Wait.Frame);
			RunStarts();
			Animation.UpdateAll(Time.deltaTime);
			AudioSource.UpdateAll();
			CallEach("LateUpdate");
			Renderer.UpdateVisibility();
			ResumeCoroutines(Coroutine.Wait.EndOfFrame);
			RunDestroys();
			Application.PerformPendingLoad();
			RunDestroys();
		}

		// Steps frames until `seconds` of unscaled time have passed, or Application.Quit was called.
		public static void Run(float seconds)
		{
			float end = Time.realtimeSinceStartup + seconds;
			while (!quit && Time.realtimeSinceStartup + DeltaTime * 0.5f < end) Step(DeltaTime);
			PlayerPrefs.Save();
		}

		// Destroys every scene object and clears the engine's state (not PlayerPrefs, not the game's statics).
		public static void Reset()
		{
			// OnDestroy handlers may create objects: repeat until the scene is empty.
			for (int pass = 0; pass < 10 && sceneObjects.Count > 0; pass++)
				foreach (GameObject go in sceneObjects.ToArray()) go.DestroyTree();
			sceneObjects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			invokes.Clear();
			delayedDestroys.Clear();
			pendingDestroys.Clear();
			fixedStepCount = 0;
			quit = false;
			Exceptions.Clear();
			Time.Reset();
			Input.Reset();
			Application.Reset();
			Resources.Reset();
			Physics.Reset();
		}

		// ---- Scene registry ----

		internal static void Register(GameObject go) { sceneObjects.Add(go); }

		internal static void Unregister(GameObject go) { sceneObjects.Remove(go); }

		internal static List<GameObject> SceneObjects() { return new List<GameObject>(sceneObjects); }

		internal static void AddBehaviour(MonoBehaviour mb) { behaviours.Add(mb); }

		internal static void RemoveBehaviour(MonoBehaviour mb) { behaviours.Remove(mb); }

		internal static List<MonoBehaviour> Behaviours() { return new List<MonoBehaviour>(behaviours); }

		// Start, once, for scripts that are awake, enabled and live and have not started.
		static void RunStarts()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.started || mb.destroyed || !mb.enabled || !mb.gameObject.IsLive) continue;
				mb.started = true;
				Messages.CallLifecycle(mb, "Start", null);
			}
		}

		// A per-frame message to every started, enabled, live script that has it.
		static void CallEach(string message)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (!mb.started || mb.destroyed || !mb.enabled || !mb.gameObject.IsLive) continue;
				if (!Messages.Has(mb.GetType(), message)) continue;
				Messages.Call(mb, message, null, true);
			}
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			InvokeEntry e = new InvokeEntry();
			e.owner = owner;
			e.method = method;
			e.time = Time.timeValue + time;
			e.repeat = repeat;
			invokes.Add(e);
		}

		internal static void CancelInvokes(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			foreach (InvokeEntry e in invokes)
				if (e.owner == (object)owner && (method == null || e.method == method)) return true;
			return false;
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (!invokes.Contains(e)) continue;
				if (e.owner.destroyed)
				{
					invokes.Remove(e);
					continue;
				}
				if (e.time > Time.timeValue) continue;
				if (e.repeat >= 0f)
					e.time += e.repeat;
				else
					invokes.Remove(e);
				MethodInfo m = null;
				foreach (MethodInfo candidate in Messages.Find(e.owner.GetType(), e.method))
					if (candidate.GetParameters().Length == 0) m = candidate;
				if (m == null)
				{
					Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
					continue;
				}
				Messages.Call(e.owner, e.method, null, false);
			}
		}

		// ---- Coroutines ----

		internal static void AddCoroutine(Coroutine c) { coroutines.Add(c); }

		internal static void RemoveCoroutine(Coroutine c) { coroutines.Remove(c); }

		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.owner == (object)owner && (methodName == null || c.methodName == methodName)) c.Stop();
		}

		internal static void ObjectDeactivated(GameObject go)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.owner.gameObject == (object)go) c.Stop();
		}

		static void ResumeCoroutines(Coroutine.Wait phase)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.finished) continue;
				bool ready = false;
				switch (c.wait)
				{
					case Coroutine.Wait.Frame:
						ready = phase == Coroutine.Wait.Frame && Time.frameCount > c.yieldFrame;
						break;
					case Coroutine.Wait.Seconds:
						ready = phase == Coroutine.Wait.Frame && Time.frameCount > c.yieldFrame && Time.timeValue >= c.resumeTime;
						break;
					case Coroutine.Wait.Async:
						ready = phase == Coroutine.Wait.Frame && c.operation.isDone && Time.frameCount > c.yieldFrame;
						break;
					case Coroutine.Wait.FixedUpdate:
						ready = phase == Coroutine.Wait.FixedUpdate && fixedStepCount > c.yieldFixedStep;
						break;
					case Coroutine.Wait.EndOfFrame:
						ready = phase == Coroutine.Wait.EndOfFrame;
						break;
				}
				if (ready) c.Resume();
			}
		}

		// ---- Destroy ----

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (delay > 0f)
				delayedDestroys.Add(new KeyValuePair<Object, float>(obj, Time.timeValue + delay));
			else if (!pendingDestroys.Contains(obj))
				pendingDestroys.Add(obj);
		}

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> d in delayedDestroys.ToArray())
				if (d.Value <= Time.timeValue)
				{
					delayedDestroys.Remove(d);
					if (!pendingDestroys.Contains(d.Key)) pendingDestroys.Add(d.Key);
				}
			while (pendingDestroys.Count > 0)
			{
				Object obj = pendingDestroys[0];
				pendingDestroys.RemoveAt(0);
				Object.DestroyNow(obj);
			}
		}

		// ---- Level load ----

		// Destroys every scene object not kept by DontDestroyOnLoad (nor under one that is).
		internal static void DestroySceneForLoad()
		{
			foreach (GameObject go in sceneObjects.ToArray())
			{
				if (go.destroyed || go.transform.parent != null) continue;
				if (!go.dontDestroyOnLoad) go.DestroyTree();
			}
			foreach (GameObject go in sceneObjects.ToArray())
			{
				if (go.destroyed || go.transform.parent != null) continue;
				if (!go.dontDestroyOnLoad) go.DestroyTree();
			}
		}
	}

	public static class Time
	{
		internal static float timeValue;
		internal static float fixedTimeValue;
		static float delta;
		static float scale = 1f;
		static float fixedDelta = 0.02f;
		static float realtime;
		static int frames;
		static bool inFixedStep;
		internal static float levelLoadTime;

		public static float time { get { return inFixedStep ? fixedTimeValue : timeValue; } }
		public static float deltaTime { get { return inFixedStep ? fixedDelta : delta; } }
		public static float fixedTime { get { return fixedTimeValue; } }
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		public static float realtimeSinceStartup { get { return realtime; } }
		public static int frameCount { get { return frames; } }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value < 0f ? 0f : value; }
		}

		public static float fixedDeltaTime
		{
			get { return fixedDelta; }
			set { fixedDelta = value > 0.0001f ? value : 0.0001f; }
		}

		internal static void BeginFrame(float dt)
		{
			frames++;
			// Real time grows by the step's dt, not by wall-clock time as in Unity; it ignores
			// timeScale, so audio and Run still measure time when the game is paused.
			realtime += dt;
			delta = dt * scale;
			timeValue += delta;
		}

		internal static void BeginFixedStep()
		{
			fixedTimeValue += fixedDelta;
			inFixedStep = true;
		}

		internal static void EndFixedStep() { inFixedStep = false; }

		internal static void Reset()
		{
			timeValue = 0f;
			fixedTimeValue = 0f;
			delta = 0f;
			scale = 1f;
			fixedDelta = 0.02f;
			realtime = 0f;
			frames = 0;
			inFixedStep = false;
			levelLoadTime = 0f;
		}
	}
}
