// Stand-in for EZ GUI's SpriteManager 2 sprites (Above and Beyond Software): SpriteRoot,
// SimpleSprite, SpriteBase, AutoSpriteBase, PackedSprite, the SpriteText label, and
// EZScreenPlacement. No meshes are built: a sprite keeps its colour, size, hidden state
// (its renderer's enabled flag) and plays its frame animations on unscaled time.
using System;
using UnityEngine;

// The common base of sprites and controls: colour, size and visibility.
public class SpriteRoot : MonoBehaviour
{
	public Color color = Color.white;
	public float width = 1f;
	public float height = 1f;

	[SerializeField]
	private bool hidden;

	public virtual void SetColor(Color c)
	{
		color = c;
	}

	public void SetSize(float w, float h)
	{
		width = w;
		height = h;
		CalcSize();
	}

	// Applies width and height: the collider, when there is one, takes the sprite's size.
	public void CalcSize()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		if (box != null)
			box.size = new Vector3(width, height, box.size.z);
	}

	public virtual void Hide(bool tf)
	{
		hidden = tf;
		Renderer r = GetComponent<Renderer>();
		if (r != null)
			r.enabled = !tf;
	}

	public bool IsHidden()
	{
		return hidden;
	}
}

public class SimpleSprite : SpriteRoot
{
}

// A frame animation of a sprite: frameCount frames at framerate, played loopCycles more
// times after the first (-1 loops until stopped).
[Serializable]
public class SpriteAnimation
{
	public int frameCount = 1;
	public float framerate = 15f;
	public int loopCycles = 0;
}

// A sprite with frame animations.
public class SpriteBase : SpriteRoot
{
	public delegate void AnimCompleteDelegate(SpriteBase sprite);

	public SpriteAnimation[] animations = new SpriteAnimation[0];

	private AnimCompleteDelegate animCompleteDelegate;
	private AnimTicker playing;

	// Plays animation `index` from its first frame (an unknown index plays one frame).
	public void PlayAnim(int index)
	{
		StopAnim();
		SpriteAnimation anim = (animations != null && index >= 0 && index < animations.Length) ? animations[index] : null;
		playing = new AnimTicker(this, index, anim);
		EZDriver.Add(playing);
	}

	public void StopAnim()
	{
		if (playing != null)
			playing.stopped = true;
		playing = null;
	}

	public bool IsAnimating()
	{
		return playing != null;
	}

	protected int PlayingIndex
	{
		get { return playing != null ? playing.index : -1; }
	}

	// Called once each time an animation plays to its end.
	public void SetAnimCompleteDelegate(AnimCompleteDelegate del)
	{
		animCompleteDelegate = del;
	}

	private void AnimEnded(AnimTicker ticker)
	{
		if (playing != ticker)
			return;
		playing = null;
		if (animCompleteDelegate != null)
			animCompleteDelegate(this);
	}

	private class AnimTicker : IEZTicker
	{
		public readonly int index;
		public bool stopped;
		private readonly SpriteBase sprite;
		private readonly float length;	// negative: forever
		private float elapsed;

		public AnimTicker(SpriteBase sprite, int index, SpriteAnimation anim)
		{
			this.sprite = sprite;
			this.index = index;
			int frames = anim != null ? Mathf.Max(1, anim.frameCount) : 1;
			float rate = (anim != null && anim.framerate > 0f) ? anim.framerate : 15f;
			int cycles = anim != null ? anim.loopCycles : 0;
			length = cycles < 0 ? -1f : frames / rate * (cycles + 1);
		}

		/// <summary>
		/// Only time is counted here and no frame is ever shown or changed. SpriteManager 2 steps
		/// the sprite's UVs through the frames as the animation plays.
		/// </summary>
		public bool Tick(float dt)
		{
			if (stopped || sprite == null)
				return false;
			if (length < 0f)
				return true;
			elapsed += dt;
			if (elapsed < length)
				return true;
			sprite.AnimEnded(this);
			return false;
		}
	}
}

public class AutoSpriteBase : SpriteBase
{
	// Plays animation `index` unless it is already playing.
	public void DoAnim(int index)
	{
		if (IsAnimating() && PlayingIndex == index)
			return;
		PlayAnim(index);
	}
}

public class PackedSprite : AutoSpriteBase
{
}

// A text label. The text is kept as given, with its "\n" line breaks and inline
// "[#RRGGBBAA]" colour tags.
public class SpriteText : MonoBehaviour
{
	[SerializeField]
	private string text = "";
	[SerializeField]
	private Color color = Color.white;
	[SerializeField]
	private bool hidden;

	public float characterSize = 1f;

	public string Text
	{
		get { return text; }
		set { text = value != null ? value : ""; }
	}

	public Color Color
	{
		get { return color; }
		set { color = value; }
	}

	public void SetColor(Color c)
	{
		color = c;
	}

	public void SetCharacterSize(float size)
	{
		characterSize = size;
	}

	public void Hide(bool tf)
	{
		hidden = tf;
		Renderer r = GetComponent<Renderer>();
		if (r != null)
			r.enabled = !tf;
	}

	public bool IsHidden()
	{
		return hidden;
	}
}

// Keeps an object at a place on the screen: screenPos is in pixels from the chosen
// screen edge (y up), its z the distance from the camera. Re-applied whenever it changes.
public class EZScreenPlacement : MonoBehaviour
{
	public enum HORIZONTAL_ALIGN { SCREEN_LEFT, SCREEN_CENTER, SCREEN_RIGHT }
	public enum VERTICAL_ALIGN { SCREEN_BOTTOM, SCREEN_CENTER, SCREEN_TOP }

	public Camera renderCamera;
	public Vector3 screenPos;
	public HORIZONTAL_ALIGN horizontal = HORIZONTAL_ALIGN.SCREEN_CENTER;
	public VERTICAL_ALIGN vertical = VERTICAL_ALIGN.SCREEN_CENTER;

	private bool placed;
	private Vector3 placedPos;

	void Start()
	{
		Place();
	}

	void LateUpdate()
	{
		if (!placed || screenPos != placedPos)
			Place();
	}

	private void Place()
	{
		Camera cam = renderCamera;
		if (cam == null)
			cam = UIManager.FirstCamera;
		if (cam == null)
			cam = Camera.main;
		if (cam == null)
			return;
		float x = horizontal == HORIZONTAL_ALIGN.SCREEN_LEFT ? 0f : (horizontal == HORIZONTAL_ALIGN.SCREEN_RIGHT ? Screen.width : Screen.width * 0.5f);
		float y = vertical == VERTICAL_ALIGN.SCREEN_BOTTOM ? 0f : (vertical == VERTICAL_ALIGN.SCREEN_TOP ? Screen.height : Screen.height * 0.5f);
		transform.position = cam.ScreenToWorldPoint(new Vector3(x + screenPos.x, y + screenPos.y, screenPos.z));
		placedPos = screenPos;
		placed = true;
	}
}
