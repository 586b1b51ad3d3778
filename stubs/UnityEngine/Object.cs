// Stand-in for the Unity engine (UnityEngine): Object (null when destroyed, Destroy, Instantiate, Find) and the script attributes
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextInstanceId = 1;

		int instanceId;
		string objectName = "";
		internal bool destroyed;

		public Object()
		{
			instanceId = nextInstanceId++;
		}

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public int GetInstanceID() { return instanceId; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x), yNull = IsNull(y);
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (other != null && ReferenceEquals(o, null)) return false;
			return this == o;
		}

		public override int GetHashCode() { return instanceId; }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// ---- Destroy ----

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		// Destroyed at the end of the frame, or once t seconds of scaled time have passed.
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			EngineLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

		/// <summary>
		/// allowDestroyingAssets is ignored here and the object goes straight to DestroyNow; Unity
		/// refuses to destroy assets unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNull(obj)) return;
			DestroyNow(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (IsNull(obj)) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.DestroyTree();
				return;
			}
			Component c = obj as Component;
			if (c != null)
			{
				if (c is Transform)
				{
					Debug.LogError("Can't destroy Transform component of '" + c.gameObject.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
					return;
				}
				c.gameObject.RemoveComponent(c);
				return;
			}
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNull(target)) return;
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			// Unlike Unity, which honours this only for root game objects and warns otherwise, the
			// flag is set on any game object, root or child.
			if (go != null) go.dontDestroyOnLoad = true;
		}

		// ---- Find ----

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		// Objects of the scene (not assets) that are active, and their components; an array of the asked type.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in EngineLoop.SceneObjects())
			{
				// Only activeSelf is checked, so an object whose own flag is on but whose parent
				// is inactive is still found; Unity skips objects that are not active in the
				// hierarchy.
				if (!go.activeSelf) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			if (!typeof(Object).IsAssignableFrom(type)) return found.ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}

		// ---- Instantiate ----

		public static Object Instantiate(Object original) { return Cloner.Clone(original, false, Vector3.zero, Quaternion.identity); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone(original, true, position, rotation);
		}

		// A copy of a plain asset (Material, AnimationClip...): all fields copied.
		internal virtual Object CloneAsset()
		{
			Object copy = (Object)MemberwiseClone();
			copy.instanceId = nextInstanceId++;
			copy.destroyed = false;
			copy.objectName = objectName + "(Clone)";
			return copy;
		}
	}

	// Copies an object tree as Instantiate does: serialized fields copied, references into the tree remapped.
	internal static class Cloner
	{
		internal static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject sourceRoot = original as GameObject;
			if (sourceRoot == null && original is Component) sourceRoot = ((Component)original).gameObject;
			if (sourceRoot == null)
				return original.CloneAsset();

			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> sources = new List<GameObject>();
			CollectTree(sourceRoot.transform, sources);
			bool asAsset = Prefab.AssetMode;

			// Objects and components, created through their constructors.
			List<GameObject> copies = new List<GameObject>();
			foreach (GameObject src in sources)
			{
				GameObject copy = new GameObject(src.name, asAsset, false);
				copy.tag = src.tag;
				copy.layer = src.layer;
				copy.SetActiveFlagSilently(src.activeSelf);
				map[src] = copy;
				map[src.transform] = copy.transform;
				copies.Add(copy);
				foreach (Component c in src.components)
				{
					if (c is Transform) continue;
					Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
					copy.AttachComponent(cc);
					map[c] = cc;
				}
			}

			// Hierarchy and serialized state.
			for (int i = 0; i < sources.Count; i++)
			{
				GameObject src = sources[i], copy = copies[i];
				Transform st = src.transform, ct = copy.transform;
				if (i > 0) ct.SetParentRaw((Transform)map[st.parent]);
				ct.localPositionRaw = st.localPositionRaw;
				ct.localRotationRaw = st.localRotationRaw;
				ct.localScaleRaw = st.localScaleRaw;
				foreach (Component c in src.components)
				{
					if (c is Transform) continue;
					Component cc = (Component)map[c];
					CopyFields(c, cc, map);
					cc.AfterCopy(c, map);
				}
			}

			GameObject root = copies[0];
			root.name = sourceRoot.name + "(Clone)";
			if (placed)
			{
				root.transform.localPositionRaw = position;
				root.transform.localRotationRaw = rotation;
			}
			else
			{
				root.transform.localPositionRaw = sourceRoot.transform.position;
				root.transform.localRotationRaw = sourceRoot.transform.rotation;
			}

			if (!asAsset)
			{
				foreach (GameObject copy in copies) EngineLoop.Register(copy);
				foreach (GameObject copy in copies) copy.WakeComponents();
			}

			if (original is GameObject) return root;
			return map[original];
		}

		static void CollectTree(Transform t, List<GameObject> list)
		{
			list.Add(t.gameObject);
			foreach (Transform child in t.children) CollectTree(child, list);
		}

		// Engine components copy all their fields; game scripts copy what Unity serializes.
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (NotSerialized(f)) continue;
					if (!engineType && !IsSerializedField(f)) continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
				}
			}
		}

		// As Unity's serializer does for a new script: serialized fields left null get their empty value
		// (arrays and lists empty, strings "", [Serializable] classes a new instance), so scripts can rely on them.
		internal static void FillSerializedDefaults(object target, int depth)
		{
			for (Type t = target.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!IsSerializedField(f) || f.GetValue(target) != null) continue;
					Type ft = f.FieldType;
					if (ft == typeof(string)) f.SetValue(target, "");
					else if (ft.IsArray) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType) f.SetValue(target, Activator.CreateInstance(ft));
					else if (!typeof(Object).IsAssignableFrom(ft) && ft.IsClass && depth < 7 && ft.GetConstructor(Type.EmptyTypes) != null)
					{
						object value = Activator.CreateInstance(ft);
						FillSerializedDefaults(value, depth + 1);
						f.SetValue(target, value);
					}
				}
			}
		}

		internal static bool IsSerializedField(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || NotSerialized(f)) return false;
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
			return IsSerializableType(f.FieldType, true);
		}

		static bool IsSerializableType(Type t, bool allowCollection)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.Assembly == typeof(Object).Assembly) return true;
			if (t.IsArray)
				return allowCollection && t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType(), false);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return allowCollection && IsSerializableType(t.GetGenericArguments()[0], false);
			if (t.IsGenericType || t.IsAbstract || t.IsInterface) return false;
			if (typeof(Delegate).IsAssignableFrom(t)) return false;
			return Serializable(t) && (t.Namespace == null || !t.Namespace.StartsWith("System"));
		}

		static bool NotSerialized(FieldInfo f) { return f.IsDefined(typeof(NonSerializedAttribute), false); }

		static bool Serializable(Type t) { return t.IsDefined(typeof(SerializableAttribute), false); }

		static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			if (value == null) return null;
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || value is string) return value;
			if (depth > 10) return null;
			if (t.IsArray)
			{
				Array a = (Array)value;
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)value;
				IList copy = (IList)Activator.CreateInstance(t);
				foreach (object item in list) copy.Add(CopyValue(item, map, depth + 1));
				return copy;
			}
			if (t.IsValueType) return value;
			if (!Serializable(t)) return value;
			// A [Serializable] plain class: a new instance with its serialized fields copied.
			object result = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (ctor != null) result = ctor.Invoke(null);
			bool engineType = t.Assembly == typeof(Object).Assembly;
			for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
			{
				foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (NotSerialized(f)) continue;
					if (!engineType && !IsSerializedField(f)) continue;
					f.SetValue(result, CopyValue(f.GetValue(value), map, depth + 1));
				}
			}
			return result;
		}
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		/// <summary>
		/// The menu name is dropped; Unity's ContextMenu keeps it as the entry shown in the
		/// Inspector's context menu.
		/// </summary>
		public ContextMenu(string name) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type required;

		/// <summary>
		/// Takes one type only; Unity also has overloads that require two or three components.
		/// </summary>
		public RequireComponent(Type requiredComponent) { required = requiredComponent; }
	}
}
