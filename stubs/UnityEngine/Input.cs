// Stand-in for the Unity engine (UnityEngine): Input (touches, mouse, keys, axes, accelerometer; settable by the harness) and Screen
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4
	}

	public enum DeviceOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		FaceUp = 5,
		FaceDown = 6
	}

	public enum ScreenOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		AutoRotation = 5
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52,
		Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
		A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
		N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		RightShift = 303,
		LeftShift = 304,
		RightControl = 305,
		LeftControl = 306,
		Menu = 319,
		Mouse0 = 323,
		Mouse1 = 324,
		Mouse2 = 325
	}

	// A finger on the screen. Settable so that the harness can describe one.
	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	// Values as a device gives them. The harness sets them (SetTouches, SetKey, SetMouseButton, SetAxis, mousePosition,
	// acceleration, deviceOrientation); GetXxxDown/Up are true in the first frame after the change only.
	// Touches given with SetTouches are seen as given in the next frame; in later frames Began and Moved become
	// Stationary (deltaPosition zero) and Ended/Canceled touches are gone, as on a device where the finger stays still.
	// As on iOS, the first touch also drives mouse button 0 and mousePosition.
	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysLastFrame = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		static readonly bool[] mouseSet = new bool[3];
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] touchList = new Touch[0];
		static bool touchesSeen;
		static Vector3 mouse;

		public static Vector3 acceleration { get; set; }
		public static DeviceOrientation deviceOrientation { get; set; }

		static Input() { Reset(); }

		// ---- Harness setters ----

		public static void SetTouches(params Touch[] touches)
		{
			touchList = touches != null ? (Touch[])touches.Clone() : new Touch[0];
			touchesSeen = false;
		}

		public static void SetMouseButton(int button, bool down)
		{
			if (button >= 0 && button < mouseSet.Length) mouseSet[button] = down;
		}

		public static void SetKey(KeyCode key, bool down)
		{
			if (down) keys.Add(key);
			else keys.Remove(key);
		}

		public static void SetAxis(string name, float value) { axes[name] = value; }

		// ---- Frame edges ----

		internal static void BeginFrame()
		{
			if (touchesSeen)
			{
				List<Touch> kept = new List<Touch>();
				foreach (Touch t in touchList)
				{
					if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
					Touch s = t;
					s.phase = TouchPhase.Stationary;
					s.deltaPosition = Vector2.zero;
					kept.Add(s);
				}
				touchList = kept.ToArray();
			}
			touchesSeen = true;

			HashSet<KeyCode> now = new HashSet<KeyCode>(keys);
			for (int i = 0; i < mouseSet.Length; i++)
				if (MouseHeld(i)) now.Add(KeyCode.Mouse0 + i);
			keysDown.Clear();
			keysUp.Clear();
			foreach (KeyCode k in now)
				if (!keysLastFrame.Contains(k)) keysDown.Add(k);
			foreach (KeyCode k in keysLastFrame)
				if (!now.Contains(k)) keysUp.Add(k);
			keysLastFrame.Clear();
			keysLastFrame.UnionWith(now);
		}

		static bool MouseHeld(int button)
		{
			if (mouseSet[button]) return true;
			if (button != 0) return false;
			foreach (Touch t in touchList)
				if (t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) return true;
			return false;
		}

		internal static void Reset()
		{
			keys.Clear();
			keysLastFrame.Clear();
			keysDown.Clear();
			keysUp.Clear();
			for (int i = 0; i < mouseSet.Length; i++) mouseSet[i] = false;
			axes.Clear();
			touchList = new Touch[0];
			touchesSeen = false;
			mouse = Vector3.zero;
			acceleration = new Vector3(0f, 0f, -1f);
			deviceOrientation = DeviceOrientation.LandscapeLeft;
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}

		// ---- Reading ----

		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		public static Vector3 mousePosition
		{
			get
			{
				if (touchList.Length > 0) return touchList[0].position;
				return mouse;
			}
			set { mouse = value; }
		}

		public static bool GetMouseButton(int button) { return button >= 0 && button < mouseSet.Length && keysLastFrame.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return button >= 0 && button < mouseSet.Length && keysDown.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return button >= 0 && button < mouseSet.Length && keysUp.Contains(KeyCode.Mouse0 + button); }

		public static bool GetKey(KeyCode key) { return keysLastFrame.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static bool GetKey(string name) { return GetKey(KeyFromName(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyFromName(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(KeyFromName(name)); }

		/// <summary>
		/// An axis that was never set gives 0 in this stub, unlike Unity, which throws an
		/// ArgumentException for an axis name that is not set up in the input settings.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		// Unity's key names: "a".."z", "0".."9", "space", "return", "escape", "up", "left shift"...
		static KeyCode KeyFromName(string name)
		{
			if (string.IsNullOrEmpty(name)) return KeyCode.None;
			string n = name.ToLowerInvariant();
			if (n.Length == 1 && n[0] >= 'a' && n[0] <= 'z') return (KeyCode)n[0];
			if (n.Length == 1 && n[0] >= '0' && n[0] <= '9') return (KeyCode)n[0];
			switch (n)
			{
				case "space": return KeyCode.Space;
				case "return": case "enter": return KeyCode.Return;
				case "escape": return KeyCode.Escape;
				case "backspace": return KeyCode.Backspace;
				case "tab": return KeyCode.Tab;
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
				case "left shift": return KeyCode.LeftShift;
				case "right shift": return KeyCode.RightShift;
				case "left ctrl": return KeyCode.LeftControl;
				case "right ctrl": return KeyCode.RightControl;
				case "menu": return KeyCode.Menu;
				case "mouse 0": return KeyCode.Mouse0;
				case "mouse 1": return KeyCode.Mouse1;
				case "mouse 2": return KeyCode.Mouse2;
			}
			// A name this stub does not know becomes KeyCode.None, so GetKey, GetKeyDown and
			// GetKeyUp with that name give false, unlike Unity, which throws an ArgumentException
			// for an unknown key name.
			return KeyCode.None;
		}
	}

	// The device screen: 960 x 640 (an iPhone in landscape) unless the harness sets another resolution.
	public static class Screen
	{
		static int screenWidth = 960;
		static int screenHeight = 640;

		public static int width { get { return screenWidth; } }
		public static int height { get { return screenHeight; } }
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;

		// Harness: sets the screen size (Unity's SetResolution).
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			screenWidth = width;
			screenHeight = height;
		}
	}
}
