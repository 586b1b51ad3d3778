// Stand-in for the Unity engine (UnityEngine): Camera (projection math) and rendering as plain state (renderers, materials, lights, particles)
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		SolidColor = 2,
		Depth = 3,
		Nothing = 4
	}

	// A pinhole camera over its rect of the Screen (or of its target texture): perspective (fieldOfView, vertical)
	// or orthographic (orthographicSize = half the height); looks down its +Z.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public float depth;
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0.02f);
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public RenderTexture targetTexture;
		float aspectValue = -1f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineLoop.SceneObjects())
					if (go.IsLive && go.tag == "MainCamera")
						foreach (Component c in go.components)
							if (c is Camera && ((Camera)c).enabled) return (Camera)c;
				return null;
			}
		}

		internal static Camera[] allCameras
		{
			get
			{
				List<Camera> list = new List<Camera>();
				foreach (GameObject go in EngineLoop.SceneObjects())
					if (go.IsLive)
						foreach (Component c in go.components)
							if (c is Camera && ((Camera)c).enabled) list.Add((Camera)c);
				return list.ToArray();
			}
		}

		float TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		float TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

		public Rect pixelRect
		{
			get { return new Rect(rect.x * TargetWidth, rect.y * TargetHeight, rect.width * TargetWidth, rect.height * TargetHeight); }
			set { rect = new Rect(value.x / TargetWidth, value.y / TargetHeight, value.width / TargetWidth, value.height / TargetHeight); }
		}

		public float pixelWidth { get { return pixelRect.width; } }
		public float pixelHeight { get { return pixelRect.height; } }

		public float aspect
		{
			get
			{
				if (aspectValue > 0f) return aspectValue;
				Rect r = pixelRect;
				return r.height > 0f ? r.width / r.height : 1f;
			}
			set { aspectValue = value; }
		}

		/// <summary>
		/// Draws nothing; in Unity this renders the camera's view at once.
		/// </summary>
		public void Render() { }

		// Half extents of the view at distance 1 (perspective) or in units (orthographic).
		float HalfHeight(float z) { return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z; }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 v = Quaternion.Inverse(t.rotation) * (position - t.position);
			float halfH = HalfHeight(v.z), halfW = halfH * aspect;
			return new Vector3(0.5f + v.x / halfW * 0.5f, 0.5f + v.y / halfH * 0.5f, v.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float z = position.z;
			float halfH = HalfHeight(z), halfW = halfH * aspect;
			Vector3 local = new Vector3((position.x - 0.5f) * 2f * halfW, (position.y - 0.5f) * 2f * halfH, z);
			Transform t = transform;
			return t.position + t.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }

		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
		}

		// From the near plane through the point (perspective), or along the view direction (orthographic).
		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 direction = orthographic ? transform.forward : origin - transform.position;
			return new Ray(origin, direction);
		}

		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

		// True when the point is inside the view volume.
		internal bool Sees(Vector3 position, int layer)
		{
			if ((cullingMask & (1 << layer)) == 0) return false;
			Vector3 v = WorldToViewportPoint(position);
			return v.z >= nearClipPlane && v.z <= farClipPlane && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f;
		}
	}

	public class Renderer : Component
	{
		bool enabledFlag = true;
		public Material[] sharedMaterials = new Material[0];
		[System.NonSerialized] bool visible;
		[System.NonSerialized] bool ownsMaterials;

		public bool enabled
		{
			get { return enabledFlag; }
			set { enabledFlag = value; }
		}

		public bool isVisible { get { return visible; } }

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set
			{
				if (sharedMaterials.Length == 0) sharedMaterials = new Material[1];
				sharedMaterials[0] = value;
			}
		}

		// As Unity: the first use gives this renderer its own copies of its materials.
		public Material material
		{
			get
			{
				OwnMaterials();
				if (sharedMaterials.Length == 0) sharedMaterials = new Material[] { new Material() };
				return sharedMaterials[0];
			}
			set
			{
				sharedMaterial = value;
			}
		}

		public Material[] materials
		{
			get
			{
				OwnMaterials();
				return (Material[])sharedMaterials.Clone();
			}
			set { sharedMaterials = (Material[])value.Clone(); }
		}

		void OwnMaterials()
		{
			if (ownsMaterials) return;
			ownsMaterials = true;
			Material[] copies = new Material[sharedMaterials.Length];
			for (int i = 0; i < copies.Length; i++)
				copies[i] = sharedMaterials[i] != null ? new Material(sharedMaterials[i]) : null;
			sharedMaterials = copies;
		}

		// A unit box around the object, scaled with it.
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

		// OnBecameVisible / OnBecameInvisible when a renderer's position enters or leaves every enabled camera's view.
		internal static void UpdateVisibility()
		{
			Camera[] cameras = Camera.allCameras;
			foreach (GameObject go in EngineLoop.SceneObjects())
			{
				foreach (Component c in go.components.ToArray())
				{
					Renderer r = c as Renderer;
					if (r == null || r.destroyed) continue;
					bool now = false;
					// Only the renderer's pivot position is tested against each camera, where
					// Unity culls by the renderer's bounds.
					if (r.enabledFlag && go.IsLive)
						foreach (Camera cam in cameras)
							if (cam.Sees(r.transform.position, go.layer)) { now = true; break; }
					if (now == r.visible) continue;
					r.visible = now;
					Messages.SendToObject(go, now ? "OnBecameVisible" : "OnBecameInvisible", null);
				}
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public enum SkinQuality
	{
		Auto = 0,
		Bone1 = 1,
		Bone2 = 2,
		Bone4 = 4
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public SkinQuality quality;
	}

	public class Shader : Object
	{
		internal Shader() { }

		public static Shader Find(string name)
		{
			// Never returns null: any name gives a new shader carrying it, whereas Unity returns
			// null for a shader it cannot find.
			Shader s = new Shader();
			s.name = name;
			return s;
		}

		/// <summary>
		/// Does nothing; Unity preloads every shader so that its first use later does not stall.
		/// </summary>
		public static void WarmupAllShaders() { }
	}

	public class Material : Object
	{
		public Shader shader;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		internal Material() { }

		public Material(Shader shader) { this.shader = shader; }

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			foreach (KeyValuePair<string, Color> p in source.colors) colors[p.Key] = p.Value;
			foreach (KeyValuePair<string, Texture> p in source.textures) textures[p.Key] = p.Value;
		}

		internal override Object CloneAsset()
		{
			Material copy = new Material(this);
			copy.name = name + "(Clone)";
			return copy;
		}

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }

		public Color GetColor(string propertyName)
		{
			Color c;
			return colors.TryGetValue(propertyName, out c) ? c : Color.white;
		}

		void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }

		Texture GetTexture(string propertyName)
		{
			Texture t;
			return textures.TryGetValue(propertyName, out t) ? t : null;
		}
	}

	public class Texture : Object
	{
		internal int textureWidth = 1;
		internal int textureHeight = 1;

		internal Texture() { }

		public int width { get { return textureWidth; } set { textureWidth = value; } }
		public int height { get { return textureHeight; } set { textureHeight = value; } }
	}

	public class Texture2D : Texture
	{
		internal Texture2D() { }

		public Texture2D(int width, int height)
		{
			textureWidth = width;
			textureHeight = height;
		}
	}

	public class RenderTexture : Texture
	{
		public int depth;

		internal RenderTexture() { }

		public RenderTexture(int width, int height, int depth)
		{
			textureWidth = width;
			textureHeight = height;
			this.depth = depth;
		}
	}

	public class Light : Behaviour
	{
	}

	public class Projector : Behaviour
	{
		public Material material;
	}

	// Particles as plain state: emitted particles count until their energy (lifetime) runs out.
	public class ParticleEmitter : Component
	{
		bool enabledFlag = true;
		/// <summary>
		/// Nothing emits on its own: Unity's emitter with emit set spawns particles every frame,
		/// while here particles exist only after Emit is called.
		/// </summary>
		public bool emit = true;
		public float minEnergy = 3f;
		public float maxEnergy = 3f;
		public float minEmission = 50f;
		public float maxEmission = 50f;
		[System.NonSerialized] List<float> expiries = new List<float>();

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }

		public int particleCount
		{
			get
			{
				expiries.RemoveAll(t => t <= Time.time);
				return expiries.Count;
			}
		}

		public void Emit() { Emit(Mathf.RoundToInt(Random.Range(minEmission, maxEmission))); }

		public void Emit(int count)
		{
			for (int i = 0; i < count; i++) expiries.Add(Time.time + Random.Range(minEnergy, maxEnergy));
		}

		public void ClearParticles() { expiries.Clear(); }

		internal override void AfterCopy(Component source, Dictionary<Object, Object> map) { expiries = new List<float>(); }
	}

	public static class RenderSettings
	{
		public static bool fog;
	}
}
