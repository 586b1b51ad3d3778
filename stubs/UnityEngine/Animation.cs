// Stand-in for the Unity engine (UnityEngine): legacy Animation (states, play/cross-fade/queue, Transform curves), AnimationClip, AnimationCurve
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Clamp = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4
	}

	public enum QueueMode
	{
		CompleteOthers = 0,
		PlayNow = 2
	}

	public enum AnimationBlendMode
	{
		Blend = 0,
		Additive = 1
	}

	public struct Keyframe
	{
		public float time;
		public float value;
		public float inTangent;
		public float outTangent;

		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
			inTangent = 0f;
			outTangent = 0f;
		}

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}
	}

	// Keys joined by cubic Hermite segments (each key's in/out tangents); clamped before the first and after the last key.
	[Serializable]
	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys != null ? (Keyframe[])keys.Clone() : new Keyframe[0];
			Array.Sort(this.keys, (a, b) => a.time.CompareTo(b.time));
		}

		public AnimationCurve() : this(new Keyframe[0]) { }

		public float Evaluate(float time)
		{
			if (keys.Length == 0) return 0f;
			if (keys.Length == 1 || time <= keys[0].time) return keys[0].value;
			Keyframe last = keys[keys.Length - 1];
			if (time >= last.time) return last.value;
			int i = 0;
			while (i < keys.Length - 2 && time >= keys[i + 1].time) i++;
			Keyframe k0 = keys[i], k1 = keys[i + 1];
			float dt = k1.time - k0.time;
			if (dt <= 0f) return k1.value;
			float s = (time - k0.time) / dt;
			float s2 = s * s, s3 = s2 * s;
			float h00 = 2f * s3 - 3f * s2 + 1f;
			float h10 = s3 - 2f * s2 + s;
			float h01 = -2f * s3 + 3f * s2;
			float h11 = s3 - s2;
			return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float slope = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
		}

		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
		}
	}

	// A clip: curves on Transform properties ("localPosition.x", "localRotation.w", "localScale.z"...) of the object at a
	// relative path. Its length is the last key time of its curves, or what the harness sets.
	public class AnimationClip : Object
	{
		internal class Binding
		{
			public string path;
			public Type type;
			public string property;
			public AnimationCurve curve;
		}

		internal readonly List<Binding> curves = new List<Binding>();
		float explicitLength = -1f;
		public WrapMode wrapMode;

		public AnimationClip() { }

		// Harness setter (Unity's is read-only): the length of a clip that has no curves.
		public float length
		{
			get
			{
				if (explicitLength >= 0f) return explicitLength;
				float end = 0f;
				foreach (Binding b in curves)
					if (b.curve.keys.Length > 0) end = Mathf.Max(end, b.curve.keys[b.curve.keys.Length - 1].time);
				return end;
			}
			set { explicitLength = value; }
		}

		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			curves.RemoveAll(b => b.path == relativePath && b.type == type && b.property == propertyName);
			if (curve == null) return;
			Binding binding = new Binding();
			binding.path = relativePath ?? "";
			binding.type = type;
			binding.property = propertyName;
			binding.curve = curve;
			curves.Add(binding);
		}

		// Writes the curves' values at `time` into the Transforms under root.
		internal void Apply(Transform root, float time)
		{
			Dictionary<Transform, List<Binding>> byTarget = new Dictionary<Transform, List<Binding>>();
			foreach (Binding b in curves)
			{
				// Only curves bound to Transform are applied here; curves on any other type are
				// stored by SetCurve but have no effect, while Unity also animates properties of
				// other components.
				if (b.type != typeof(Transform)) continue;
				Transform target = b.path.Length == 0 ? root : root.Find(b.path);
				if (target == null) continue;
				if (!byTarget.ContainsKey(target)) byTarget[target] = new List<Binding>();
				byTarget[target].Add(b);
			}
			foreach (KeyValuePair<Transform, List<Binding>> pair in byTarget)
			{
				Transform t = pair.Key;
				Vector3 pos = t.localPosition, scale = t.localScale;
				Quaternion rot = t.localRotation;
				bool rotated = false;
				foreach (Binding b in pair.Value)
				{
					float v = b.curve.Evaluate(time);
					string p = b.property.StartsWith("m_") ? b.property.Substring(2) : b.property;
					p = char.ToLowerInvariant(p[0]) + p.Substring(1);
					switch (p)
					{
						case "localPosition.x": pos.x = v; break;
						case "localPosition.y": pos.y = v; break;
						case "localPosition.z": pos.z = v; break;
						case "localScale.x": scale.x = v; break;
						case "localScale.y": scale.y = v; break;
						case "localScale.z": scale.z = v; break;
						case "localRotation.x": rot.x = v; rotated = true; break;
						case "localRotation.y": rot.y = v; rotated = true; break;
						case "localRotation.z": rot.z = v; rotated = true; break;
						case "localRotation.w": rot.w = v; rotated = true; break;
					}
				}
				t.localPosition = pos;
				t.localScale = scale;
				if (rotated) t.localRotation = rot;
			}
		}
	}

	// Unity's base of AnimationState: tests as false when null.
	public class TrackedReference
	{
		public static implicit operator bool(TrackedReference exists) { return !ReferenceEquals(exists, null); }
	}

	public class AnimationState : TrackedReference
	{
		internal Animation owner;
		internal bool queued;
		internal float fadeOutEnd = -1f;
		public string name;
		public AnimationClip clip;
		public float speed = 1f;
		public float time;
		public bool enabled;
		public float weight;
		public int layer;
		public WrapMode wrapMode;
		public AnimationBlendMode blendMode;

		public float length { get { return clip != null ? clip.length : 0f; } }

		public float normalizedTime
		{
			get { float l = length; return l > 0f ? time / l : 0f; }
			set { time = value * length; }
		}

		/// <summary>
		/// Both overloads ignore mix, so the state still drives every Transform its clip binds; in
		/// Unity a mixing transform limits the state to that Transform (and, if recursive, its
		/// children).
		/// </summary>
		public void AddMixingTransform(Transform mix) { }
		public void AddMixingTransform(Transform mix, bool recursive) { }

		internal WrapMode EffectiveWrap
		{
			get
			{
				if (wrapMode != WrapMode.Default) return wrapMode;
				if (owner != null && owner.wrapMode != WrapMode.Default) return owner.wrapMode;
				if (clip != null && clip.wrapMode != WrapMode.Default) return clip.wrapMode;
				return WrapMode.Once;
			}
		}

		// The clip time to show for the state's time under its wrap mode.
		internal float WrappedTime
		{
			get
			{
				float l = length;
				if (l <= 0f) return 0f;
				switch (EffectiveWrap)
				{
					case WrapMode.Loop: return Mathf.Repeat(time, l);
					case WrapMode.PingPong: return Mathf.PingPong(time, l);
					default: return Mathf.Clamp(time, 0f, l);
				}
			}
		}
	}

	// Plays states by name on scaled time. A Once/Default state stops when its length has run; Loop, PingPong and
	// ClampForever keep playing. Transform curves of the playing clips are applied each frame.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		[NonSerialized] List<AnimationState> states = new List<AnimationState>();
		[NonSerialized] bool autoPlayed;

		public AnimationState this[string name] { get { return Find(name); } }

		AnimationState Find(string name)
		{
			foreach (AnimationState s in states)
				if (s.name == name) return s;
			return null;
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState s = Find(name);
			return s != null ? s.clip : null;
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			if (clip == null) return;
			AnimationState s = Find(newName);
			if (s == null)
			{
				s = new AnimationState();
				s.owner = this;
				s.name = newName;
				states.Add(s);
			}
			s.clip = clip;
			s.wrapMode = clip.wrapMode;
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in states)
					if (s.enabled) return true;
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = Find(name);
			return s != null && s.enabled;
		}

		AnimationState DefaultState()
		{
			if (clip == null) return null;
			foreach (AnimationState s in states)
				if (s.clip == clip) return s;
			AddClip(clip, clip.name);
			return Find(clip.name);
		}

		public bool Play() { return Play(PlayMode.StopSameLayer); }

		public bool Play(PlayMode mode)
		{
			AnimationState s = DefaultState();
			return s != null && Play(s.name, mode);
		}

		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		// Stops the others (same layer or all); the state rewinds only if it was not playing.
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = Find(animation);
			if (s == null) return false;
			StopOthers(s, mode, 0f);
			Start(s);
			return true;
		}

		void Start(AnimationState s)
		{
			if (!s.enabled) s.time = 0f;
			s.enabled = true;
			s.weight = 1f;
			s.queued = false;
			s.fadeOutEnd = -1f;
		}

		void StopOthers(AnimationState keep, PlayMode mode, float fade)
		{
			foreach (AnimationState other in states)
			{
				if (other == keep || !other.enabled) continue;
				if (mode == PlayMode.StopSameLayer && other.layer != keep.layer) continue;
				// A fading state keeps its weight and goes on writing its values until fadeOutEnd,
				// then stops at once, whereas Unity lowers its weight gradually over the fade.
				if (fade > 0f) other.fadeOutEnd = Time.time + fade;
				else StopState(other);
			}
		}

		static void StopState(AnimationState s)
		{
			s.enabled = false;
			s.time = 0f;
			s.weight = 0f;
			s.queued = false;
			s.fadeOutEnd = -1f;
		}

		public void CrossFade(string animation) { CrossFade(animation, 0.3f, PlayMode.StopSameLayer); }
		public void CrossFade(string animation, float fadeLength) { CrossFade(animation, fadeLength, PlayMode.StopSameLayer); }

		// The others fade out over fadeLength and then stop.
		public void CrossFade(string animation, float fadeLength, PlayMode mode)
		{
			AnimationState s = Find(animation);
			if (s == null) return;
			StopOthers(s, mode, fadeLength);
			Start(s);
		}

		public void Blend(string animation) { Blend(animation, 1f, 0.3f); }
		public void Blend(string animation, float targetWeight) { Blend(animation, targetWeight, 0.3f); }

		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			AnimationState s = Find(animation);
			if (s == null) return;
			if (!s.enabled) s.time = 0f;
			s.enabled = true;
			// fadeLength is ignored and the weight is set at once, where Unity moves the weight
			// toward targetWeight over fadeLength; since weights do not mix values here, the state
			// simply plays alongside the others.
			s.weight = targetWeight;
		}

		public AnimationState PlayQueued(string animation) { return PlayQueued(animation, QueueMode.CompleteOthers, PlayMode.StopSameLayer); }
		public AnimationState PlayQueued(string animation, QueueMode queue) { return PlayQueued(animation, queue, PlayMode.StopSameLayer); }

		// CompleteOthers: starts once nothing else plays; PlayNow: at once.
		public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode)
		{
			AnimationState s = Find(animation);
			if (s == null) return null;
			if (queue == QueueMode.PlayNow || !AnyOtherPlaying(s))
			{
				Play(animation, mode);
				return s;
			}
			// The named state itself is flagged and returned, so queuing the same name twice
			// queues it once; Unity instead plays a copy of the state for each queued play.
			s.queued = true;
			return s;
		}

		public AnimationState CrossFadeQueued(string animation) { return PlayQueued(animation); }
		/// <summary>
		/// fadeLength is ignored in these overloads: a queued cross-fade starts exactly like
		/// PlayQueued, with no fade, unlike Unity.
		/// </summary>
		public AnimationState CrossFadeQueued(string animation, float fadeLength) { return PlayQueued(animation); }
		public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue) { return PlayQueued(animation, queue); }
		public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue, PlayMode mode) { return PlayQueued(animation, queue, mode); }

		bool AnyOtherPlaying(AnimationState s)
		{
			foreach (AnimationState other in states)
				if (other != s && other.enabled) return true;
			return false;
		}

		public void Stop()
		{
			foreach (AnimationState s in states) StopState(s);
		}

		public void Stop(string name)
		{
			AnimationState s = Find(name);
			if (s != null) StopState(s);
		}

		public void Rewind()
		{
			foreach (AnimationState s in states) s.time = 0f;
		}

		public void Rewind(string name)
		{
			AnimationState s = Find(name);
			if (s != null) s.time = 0f;
		}

		// Applies the playing states at their current times.
		public void Sample()
		{
			// Each enabled state writes its values in the order the states were added, so a later
			// state overwrites an earlier one on the same properties; weight and layer play no
			// part, whereas Unity mixes playing states by weight.
			foreach (AnimationState s in states)
				if (s.enabled && s.clip != null) s.clip.Apply(transform, s.WrappedTime);
		}

		internal override void AfterCopy(Component source, Dictionary<Object, Object> map)
		{
			states = new List<AnimationState>();
			autoPlayed = false;
			foreach (AnimationState s in ((Animation)source).states) AddClip(s.clip, s.name);
		}

		void Advance(float dt)
		{
			if (!autoPlayed)
			{
				autoPlayed = true;
				if (playAutomatically && clip != null && !isPlaying) Play();
			}
			foreach (AnimationState s in states.ToArray())
			{
				if (!s.enabled) continue;
				if (s.fadeOutEnd >= 0f && Time.time >= s.fadeOutEnd)
				{
					StopState(s);
					continue;
				}
				s.time += dt * s.speed;
				WrapMode wrap = s.EffectiveWrap;
				bool ended = (wrap == WrapMode.Once || wrap == WrapMode.Default) && (s.speed >= 0f ? s.time >= s.length : s.time <= 0f);
				if (s.clip != null) s.clip.Apply(transform, s.WrappedTime);
				if (ended) StopState(s);
			}
			foreach (AnimationState s in states.ToArray())
				if (s.queued && !AnyOtherPlaying(s)) Play(s.name);
		}

		internal static void UpdateAll(float dt)
		{
			foreach (GameObject go in EngineLoop.SceneObjects())
			{
				if (!go.IsLive) continue;
				foreach (Component c in go.components.ToArray())
				{
					Animation a = c as Animation;
					if (a != null && a.enabled && !a.destroyed) a.Advance(dt);
				}
			}
		}
	}
}
