// Stand-in for the Unity engine (UnityEngine): audio as plain state (AudioSource playing for its clip's length, AudioClip, AudioListener)
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		float clipLength;

		public AudioClip() { }

		// Harness setter (Unity's is read-only): how long the clip plays, in seconds.
		public float length
		{
			get { return clipLength; }
			set { clipLength = value; }
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	// Audio runs on unscaled time (Time.timeScale does not slow it). isPlaying ends once the clip's length (over the
	// pitch) has run, unless it loops. Play on awake starts the clip in the object's first frame.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute;
		public bool loop;
		public bool playOnAwake = true;
		public float panLevel = 1f;
		[NonSerialized] bool playing;
		[NonSerialized] bool paused;
		[NonSerialized] float startedAt;
		[NonSerialized] float elapsedAtPause;
		[NonSerialized] bool awakeHandled;

		public bool isPlaying { get { return playing && !paused; } }

		public float time
		{
			get
			{
				if (!playing) return 0f;
				float elapsed = paused ? elapsedAtPause : (Time.realtimeSinceStartup - startedAt) * Mathf.Abs(pitch);
				float l = clip != null ? clip.length : 0f;
				return loop && l > 0f ? Mathf.Repeat(elapsed, l) : elapsed;
			}
			set
			{
				startedAt = Time.realtimeSinceStartup - value / Mathf.Max(Mathf.Abs(pitch), 0.0001f);
				elapsedAtPause = value;
			}
		}

		public void Play()
		{
			awakeHandled = true;
			if (clip == null) return;
			playing = true;
			paused = false;
			startedAt = Time.realtimeSinceStartup;
		}

		public void Play(ulong delay) { Play(); }

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

		public void PlayOneShot(AudioClip clip, float volumeScale) { }

		public void Stop()
		{
			playing = false;
			paused = false;
		}

		public void Pause()
		{
			if (!playing || paused) return;
			elapsedAtPause = (Time.realtimeSinceStartup - startedAt) * Mathf.Abs(pitch);
			paused = true;
		}

		void Advance()
		{
			if (!awakeHandled)
			{
				awakeHandled = true;
				if (playOnAwake && enabled && clip != null) Play();
			}
			if (!playing || paused || loop) return;
			float l = clip != null ? clip.length : 0f;
			if ((Time.realtimeSinceStartup - startedAt) * Mathf.Abs(pitch) >= l) playing = false;
		}

		internal static void UpdateAll()
		{
			foreach (GameObject go in EngineLoop.SceneObjects())
			{
				if (!go.IsLive) continue;
				foreach (Component c in go.components.ToArray())
				{
					AudioSource a = c as AudioSource;
					if (a != null && !a.destroyed) a.Advance();
				}
			}
		}
	}
}
