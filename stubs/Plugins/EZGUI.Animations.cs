// Stand-in for EZ GUI's EZAnimation (Above and Beyond Software): FadeSprite, AnimateScale and
// Shake, with the interpolators linear and spring, and the hidden driver that advances them
// (and panel transitions, sprite animations and list scrolling) on unscaled time.
// An animation runs `duration` seconds after `delay`, then calls its done delegate once.
// A negative duration repeats until Stop(); pingPong (or ANIM_MODE.Loop) goes back and
// forth. Starting an animation of the same kind on the same object stops the running one.
using System.Collections.Generic;
using UnityEngine;

// Something the driver advances each frame by the unscaled frame time; false = finished.
internal interface IEZTicker
{
	bool Tick(float dt);
}

// The hidden object whose Update advances the tickers. Created on demand, kept across
// level loads, re-created after being destroyed.
internal class EZDriver : MonoBehaviour
{
	private static EZDriver current;

	private List<IEZTicker> tickers = new List<IEZTicker>();
	private float lastTime;

	public static void Add(IEZTicker ticker)
	{
		if (current == null)
		{
			GameObject go = new GameObject("EZ GUI driver");
			DontDestroyOnLoad(go);
			current = go.AddComponent<EZDriver>();
			current.lastTime = Time.realtimeSinceStartup;
		}
		current.tickers.Add(ticker);
	}

	// The running animations (for replacing one of the same kind).
	public static IEnumerable<EZAnimation> Animations()
	{
		if (current == null)
			yield break;
		foreach (IEZTicker t in current.tickers.ToArray())
		{
			EZAnimation.Run run = t as EZAnimation.Run;
			if (run != null)
				yield return run.animation;
		}
	}

	void Update()
	{
		float now = Time.realtimeSinceStartup;
		float dt = Mathf.Max(0f, now - lastTime);
		lastTime = now;
		IEZTicker[] ticking = tickers.ToArray();
		foreach (IEZTicker t in ticking)
		{
			if (!t.Tick(dt))
				tickers.Remove(t);
		}
	}
}

public abstract class EZAnimation
{
	public enum ANIM_MODE { To, FromTo, By, Loop }

	// Penner-style easing: the value at `time` going from `start` by `delta` over `duration`.
	public delegate float Interpolator(float time, float start, float delta, float duration);

	public delegate void CompletionDelegate(EZAnimation anim);

	public bool pingPong;

	private bool isRunning;
	private Run run;
	private Object target;
	private ANIM_MODE mode;
	private Interpolator interpolator;
	private float duration;
	private float delayLeft;
	private float elapsed;
	private bool started;
	private CompletionDelegate onStart;
	private CompletionDelegate onDone;

	public bool running
	{
		get { return isRunning; }
	}

	public static float linear(float time, float start, float delta, float duration)
	{
		if (duration <= 0f)
			return start + delta;
		return start + delta * (time / duration);
	}

	// Overshoots the target and settles back on it.
	public static float spring(float time, float start, float delta, float duration)
	{
		if (duration <= 0f)
			return start + delta;
		float s = Mathf.Clamp01(time / duration);
		float f = 1f - Mathf.Cos(s * Mathf.PI * 3.5f) * Mathf.Pow(1f - s, 2f);
		return start + delta * f;
	}

	public void Stop()
	{
		if (!isRunning)
			return;
		isRunning = false;
		Stopped();
	}

	protected bool Begin(Object target, ANIM_MODE mode, Interpolator interpolator, float duration, float delay, CompletionDelegate onStart, CompletionDelegate onDone)
	{
		if (target == null)
			return false;
		foreach (EZAnimation other in EZDriver.Animations())
		{
			if (other != this && other.isRunning && other.GetType() == GetType() && other.target == target)
				other.Stop();
		}
		Stop();
		this.target = target;
		this.mode = mode;
		this.interpolator = interpolator != null ? interpolator : new Interpolator(linear);
		this.duration = duration;
		this.onStart = onStart;
		this.onDone = onDone;
		delayLeft = delay;
		elapsed = 0f;
		started = false;
		isRunning = true;
		run = new Run(this);
		EZDriver.Add(run);
		return true;
	}

	// One start of the animation, as the driver ticks it (a restart makes a new one).
	internal class Run : IEZTicker
	{
		public readonly EZAnimation animation;

		public Run(EZAnimation animation)
		{
			this.animation = animation;
		}

		public bool Tick(float dt)
		{
			return animation.run == this && animation.Tick(dt);
		}
	}

	private bool Tick(float dt)
	{
		if (!isRunning)
			return false;
		if (target == null)
		{
			isRunning = false;
			return false;
		}
		if (delayLeft > 0f)
		{
			delayLeft -= dt;
			if (delayLeft > 0f)
				return true;
			dt = -delayLeft;
		}
		if (!started)
		{
			started = true;
			Starting();
			if (onStart != null)
				onStart(this);
			if (!isRunning)
				return false;
		}
		elapsed += dt;
		float length = Mathf.Abs(duration);
		bool backAndForth = pingPong || mode == ANIM_MODE.Loop;
		if (duration < 0f)
		{
			// Repeats until stopped.
			if (length <= 0f)
				return true;
			int cycle = (int)(elapsed / length);
			float s = (elapsed - cycle * length) / length;
			if (backAndForth && cycle % 2 == 1)
				s = 1f - s;
			Apply(Ease(s, length));
			return true;
		}
		float total = backAndForth ? length * 2f : length;
		if (elapsed < total && length > 0f)
		{
			float s = elapsed / length;
			if (s > 1f)
				s = 2f - s;
			Apply(Ease(s, length));
			return true;
		}
		Apply(backAndForth ? 0f : 1f);
		isRunning = false;
		Finished();
		if (onDone != null)
			onDone(this);
		return false;
	}

	private float Ease(float s, float length)
	{
		return interpolator(s * length, 0f, 1f, length);
	}

	// Called when the delay is over (capture the start values).
	protected virtual void Starting() { }

	// f: 0 = start, 1 = destination (may overshoot with spring).
	protected abstract void Apply(float f);

	protected virtual void Finished() { }

	protected virtual void Stopped() { }
}

// Changes a sprite's colour from start to dest (To: from the sprite's colour then).
// By is taken as from start to dest, as the callers pass the colours themselves.
public class FadeSprite : EZAnimation
{
	private SpriteRoot sprite;
	private ANIM_MODE fadeMode;
	private Color start;
	private Color dest;

	public static FadeSprite Do(SpriteRoot sprite, ANIM_MODE mode, Color start, Color dest, Interpolator interp, float duration, float delay, CompletionDelegate startDel, CompletionDelegate doneDel)
	{
		FadeSprite anim = new FadeSprite();
		anim.Start(sprite, mode, start, dest, interp, duration, delay, startDel, doneDel);
		return anim;
	}

	public bool Start(SpriteRoot sprite, ANIM_MODE mode, Color start, Color dest, Interpolator interp, float duration, float delay, CompletionDelegate startDel, CompletionDelegate doneDel)
	{
		Stop();
		this.sprite = sprite;
		fadeMode = mode;
		this.start = start;
		this.dest = dest;
		return Begin(sprite, mode, interp, duration, delay, startDel, doneDel);
	}

	protected override void Starting()
	{
		if (fadeMode == ANIM_MODE.To)
			start = sprite.color;
	}

	protected override void Apply(float f)
	{
		sprite.SetColor(new Color(
			start.r + (dest.r - start.r) * f,
			start.g + (dest.g - start.g) * f,
			start.b + (dest.b - start.b) * f,
			start.a + (dest.a - start.a) * f));
	}
}

// Changes an object's localScale from start to dest (To: from its scale then).
public class AnimateScale : EZAnimation
{
	private Transform subject;
	private ANIM_MODE scaleMode;
	private Vector3 start;
	private Vector3 dest;

	public bool Start(GameObject obj, ANIM_MODE mode, Vector3 start, Vector3 dest, Interpolator interp, float duration, float delay, CompletionDelegate startDel, CompletionDelegate doneDel)
	{
		Stop();
		subject = obj != null ? obj.transform : null;
		scaleMode = mode;
		this.start = start;
		this.dest = dest;
		return Begin(obj, mode, interp, duration, delay, startDel, doneDel);
	}

	protected override void Starting()
	{
		if (scaleMode == ANIM_MODE.To)
			start = subject.localScale;
	}

	protected override void Apply(float f)
	{
		subject.localScale = start + (dest - start) * f;
	}
}

// Shakes an object's localPosition by up to magnitude, `oscillations` times over the
// duration, fading out (a repeating shake keeps its strength), then puts it back.
public class Shake : EZAnimation
{
	private Transform subject;
	private Vector3 magnitude;
	private float oscillations;
	private Vector3 origin;
	private bool moved;
	private bool repeating;

	public static Shake Do(GameObject obj, Vector3 magnitude, float oscillations, float duration, float delay, CompletionDelegate startDel, CompletionDelegate doneDel)
	{
		Shake anim = new Shake();
		anim.Start(obj, magnitude, oscillations, duration, delay, startDel, doneDel);
		return anim;
	}

	public static Shake Do(GameObject obj, Vector3 magnitude, float oscillations, float duration)
	{
		return Do(obj, magnitude, oscillations, duration, 0f, null, null);
	}

	public bool Start(GameObject obj, Vector3 magnitude, float oscillations, float duration, float delay)
	{
		return Start(obj, magnitude, oscillations, duration, delay, null, null);
	}

	private bool Start(GameObject obj, Vector3 magnitude, float oscillations, float duration, float delay, CompletionDelegate startDel, CompletionDelegate doneDel)
	{
		Stop();
		subject = obj != null ? obj.transform : null;
		this.magnitude = magnitude;
		this.oscillations = oscillations;
		repeating = duration < 0f;
		moved = false;
		return Begin(obj, ANIM_MODE.FromTo, new Interpolator(linear), duration, delay, startDel, doneDel);
	}

	protected override void Starting()
	{
		origin = subject.localPosition;
		moved = true;
	}

	protected override void Apply(float s)
	{
		float fade = repeating ? 1f : 1f - s;
		float wave = Mathf.Sin(s * oscillations * 2f * Mathf.PI);
		subject.localPosition = origin + magnitude * (wave * fade);
	}

	protected override void Finished()
	{
		Restore();
	}

	protected override void Stopped()
	{
		Restore();
	}

	private void Restore()
	{
		if (moved && subject != null)
			subject.localPosition = origin;
		moved = false;
	}
}
