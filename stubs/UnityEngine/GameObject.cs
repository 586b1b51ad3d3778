// Stand-in for the Unity engine (UnityEngine): GameObject, Component and Behaviour (components, activation, find, messages)
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	// Unity 3 activation: each object has its own active flag; deactivating a parent leaves the children's flags
	// (and their scripts) as they are, which is why the game calls SetActiveRecursively.
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool isAsset;
		internal bool dontDestroyOnLoad;
		bool activeFlag = true;
		string tagName = "Untagged";
		Transform transformComponent;

		/// <summary>
		/// Any int is stored as given in this stub, unlike Unity, whose layer setter rejects values
		/// outside 0 to 31 with an error.
		/// </summary>
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, Prefab.AssetMode, true) { }

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, bool asset, bool register)
		{
			this.name = name;
			isAsset = asset;
			transformComponent = new Transform();
			transformComponent.gameObjectRef = this;
			this.components.Add(transformComponent);
			if (register && !asset) EngineLoop.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return transformComponent; } }

		public string tag
		{
			get { return tagName; }
			// Null becomes "Untagged", and any other string is stored without a check in this
			// stub, unlike Unity, which reports an error when the tag is not defined in the
			// project's tag list.
			set { tagName = value ?? "Untagged"; }
		}

		/// <summary>
		/// A plain string comparison in this stub: an undefined tag just gives false, whereas Unity
		/// reports an error for a tag that is not defined.
		/// </summary>
		public bool CompareTag(string tag) { return tagName == tag; }

		// ---- Activation ----

		// Live = in the scene, not destroyed, and its own active flag set (Unity 3).
		internal bool IsLive { get { return !isAsset && !destroyed && activeFlag; } }

		public bool active
		{
			get { return activeFlag; }
			set { SetActive(value); }
		}

		public bool activeSelf { get { return activeFlag; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transformComponent; t != null; t = t.parent)
					if (!t.gameObject.activeFlag) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (destroyed || activeFlag == value) return;
			activeFlag = value;
			if (isAsset) return;
			if (value)
				WakeComponents();
			else
				SendDisable();
		}

		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
			foreach (Transform child in transformComponent.children.ToArray())
				child.gameObject.SetActiveRecursively(state);
		}

		internal void SetActiveFlagSilently(bool value) { activeFlag = value; }

		// Awake (first time), then OnEnable for enabled behaviours, on an object that just became live.
		internal void WakeComponents()
		{
			if (!IsLive) return;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && IsLive) mb.Activate();
			}
		}

		void SendDisable()
		{
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) mb.Deactivate();
			}
			EngineLoop.ObjectDeactivated(this);
		}

		// ---- Components ----

		public Component AddComponent(Type componentType)
		{
			if (destroyed) return null;
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (req.required != null && GetComponent(req.required) == null) AddComponent(req.required);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Cloner.FillSerializedDefaults(c, 0);
			AttachComponent(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && IsLive) mb.Activate();
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal void AttachComponent(Component c)
		{
			c.gameObjectRef = this;
			components.Add(c);
			c.OnAttached();
		}

		internal void RemoveComponent(Component c)
		{
			if (!components.Contains(c)) return;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) mb.Dispose();
			components.Remove(c);
			c.OnDetached();
			c.destroyed = true;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T) return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				for (Type t = c.GetType(); t != null; t = t.BaseType)
					if (t.Name == type) return c;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) list.Add(c);
			return TypedArray(list, type);
		}

		// As Unity, an array of the asked type (so that callers may cast it to that type's array).
		internal static Component[] TypedArray(List<Component> list, Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type)) return list.ToArray();
			Component[] result = (Component[])Array.CreateInstance(type, list.Count);
			list.CopyTo(result);
			return result;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
				if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		public Component GetComponentInChildren(Type type)
		{
			Component[] all = GetComponentsInChildren(type, false);
			return all.Length > 0 ? all[0] : null;
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>(false);
			return all.Length > 0 ? all[0] : default(T);
		}

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			CollectInChildren(transformComponent, type, includeInactive, list);
			return TypedArray(list, type);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			Component[] all = GetComponentsInChildren(typeof(T), includeInactive);
			T[] result = new T[all.Length];
			for (int i = 0; i < all.Length; i++) result[i] = (T)(object)all[i];
			return result;
		}

		static void CollectInChildren(Transform t, Type type, bool includeInactive, List<Component> list)
		{
			if (includeInactive || t.gameObject.activeFlag)
				foreach (Component c in t.gameObject.components)
					if (type.IsInstanceOfType(c)) list.Add(c);
			foreach (Transform child in t.children) CollectInChildren(child, type, includeInactive, list);
		}

		public Component[] GetComponentsInParent(Type type) { return GetComponentsInParent(type, false); }

		public Component[] GetComponentsInParent(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			for (Transform t = transformComponent; t != null; t = t.parent)
			{
				if (!includeInactive && !t.gameObject.activeFlag) continue;
				foreach (Component c in t.gameObject.components)
					if (type.IsInstanceOfType(c)) list.Add(c);
			}
			return TypedArray(list, type);
		}

		// Unity 3 shortcuts.
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		// ---- Messages ----

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = Messages.SendToObject(this, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver) Messages.NoReceiver(methodName, this);
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			List<GameObject> targets = new List<GameObject>();
			CollectTree(transformComponent, targets);
			bool received = false;
			foreach (GameObject go in targets)
				if (Messages.SendToObject(go, methodName, parameter)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver) Messages.NoReceiver(methodName, this);
		}

		static void CollectTree(Transform t, List<GameObject> list)
		{
			list.Add(t.gameObject);
			foreach (Transform child in t.children) CollectTree(child, list);
		}

		public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			List<GameObject> targets = new List<GameObject>();
			for (Transform t = transformComponent; t != null; t = t.parent) targets.Add(t.gameObject);
			bool received = false;
			foreach (GameObject go in targets)
				if (Messages.SendToObject(go, methodName, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver) Messages.NoReceiver(methodName, this);
		}

		// ---- Find ----

		// An active scene object by name, or by a path "a/b/c" of names down the hierarchy ("/a/b" from a root).
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in EngineLoop.SceneObjects())
			{
				if (!go.activeFlag || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.transformComponent;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0; i--)
				{
					t = t.parent;
					if (t == null || t.gameObject.name != parts[i]) { match = false; break; }
				}
				if (match && fromRoot && t.parent != null) match = false;
				if (match) return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws a
		/// UnityException for a tag missing from the project's tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in EngineLoop.SceneObjects())
				if (go.activeFlag && go.tagName == tag) return go;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws a
		/// UnityException for an undefined tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in EngineLoop.SceneObjects())
				if (go.activeFlag && go.tagName == tag) list.Add(go);
			return list.ToArray();
		}

		// ---- Destruction ----

		// OnDisable/OnDestroy on every object of the tree, then they are gone.
		internal void DestroyTree()
		{
			if (destroyed) return;
			List<GameObject> tree = new List<GameObject>();
			CollectTree(transformComponent, tree);
			foreach (GameObject go in tree)
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null) mb.Dispose();
				}
			transformComponent.SetParentRaw(null);
			foreach (GameObject go in tree)
			{
				foreach (Component c in go.components)
				{
					c.OnDetached();
					c.destroyed = true;
				}
				go.destroyed = true;
				EngineLoop.Unregister(go);
			}
		}
	}

	public class Component : Object
	{
		internal GameObject gameObjectRef;

		public GameObject gameObject { get { return gameObjectRef; } }
		public Transform transform { get { return gameObjectRef != null ? gameObjectRef.transform : null; } }

		public override string name
		{
			get { return gameObjectRef != null ? gameObjectRef.name : base.name; }
			set { if (gameObjectRef != null) gameObjectRef.name = value; else base.name = value; }
		}

		public string tag
		{
			get { return gameObjectRef.tag; }
			set { gameObjectRef.tag = value; }
		}

		public bool CompareTag(string tag) { return gameObjectRef.CompareTag(tag); }

		// Hooks for engine components: added to / removed from an object, copied by Instantiate.
		internal virtual void OnAttached() { }
		internal virtual void OnDetached() { }
		internal virtual void AfterCopy(Component source, Dictionary<Object, Object> map) { }

		public Component GetComponent(Type type) { return gameObjectRef.GetComponent(type); }
		public T GetComponent<T>() { return gameObjectRef.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObjectRef.GetComponent(type); }
		public Component[] GetComponents(Type type) { return gameObjectRef.GetComponents(type); }
		public T[] GetComponents<T>() { return gameObjectRef.GetComponents<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObjectRef.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() { return gameObjectRef.GetComponentInChildren<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return gameObjectRef.GetComponentsInChildren(type); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return gameObjectRef.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>() { return gameObjectRef.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObjectRef.GetComponentsInChildren<T>(includeInactive); }
		public Component[] GetComponentsInParent(Type type) { return gameObjectRef.GetComponentsInParent(type); }
		public Component[] GetComponentsInParent(Type type, bool includeInactive) { return gameObjectRef.GetComponentsInParent(type, includeInactive); }

		// Unity 3 shortcuts.
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public void SendMessage(string methodName) { gameObjectRef.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObjectRef.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObjectRef.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObjectRef.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName) { gameObjectRef.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object parameter) { gameObjectRef.BroadcastMessage(methodName, parameter); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { gameObjectRef.BroadcastMessage(methodName, options); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { gameObjectRef.BroadcastMessage(methodName, parameter, options); }
		public void SendMessageUpwards(string methodName) { gameObjectRef.SendMessageUpwards(methodName); }
		public void SendMessageUpwards(string methodName, object value) { gameObjectRef.SendMessageUpwards(methodName, value); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { gameObjectRef.SendMessageUpwards(methodName, options); }
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { gameObjectRef.SendMessageUpwards(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;

		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				OnEnabledChanged();
			}
		}

		internal virtual void OnEnabledChanged() { }
	}
}
