// Stand-in for the Unity engine (UnityEngine): Resources (prefab providers, text files, placeholders), Prefab assets, TextAsset
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	// Harness (not Unity API): marks a static, parameterless method returning an Object as the builder of the
	// resource at `path` (as if it sat in a Resources folder). Resources.Load builds it once, as an asset.
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ResourceAttribute : Attribute
	{
		public readonly string path;

		public ResourceAttribute(string path) { this.path = path; }
	}

	// Harness (not Unity API): builds a prefab asset. Every object and component created inside `build` is an asset:
	// not in the scene, no messages; Object.Instantiate makes live copies of it.
	public static class Prefab
	{
		static int assetDepth;

		internal static bool AssetMode { get { return assetDepth > 0; } }

		public static GameObject Create(string name, Action<GameObject> build)
		{
			assetDepth++;
			try
			{
				GameObject root = new GameObject(name);
				if (build != null) build(root);
				return root;
			}
			finally
			{
				assetDepth--;
			}
		}

		internal static Object Build(Func<Object> build)
		{
			assetDepth++;
			try
			{
				return build();
			}
			finally
			{
				assetDepth--;
			}
		}
	}

	public class TextAsset : Object
	{
		string content = "";

		public TextAsset() { }

		// Harness constructor (later Unity versions have it): a text asset with this text.
		public TextAsset(string text)
		{
			content = text ?? "";
		}

		internal TextAsset(byte[] bytes)
		{
			content = Encoding.UTF8.GetString(bytes);
			if (content.Length > 0 && content[0] == '\uFEFF') content = content.Substring(1);
		}

		public string text { get { return content; } }
		public override string ToString() { return content; }
	}

	// Load finds, in order: a [Resource] provider for the path; a text file under the game's Resources folder
	// (001_Assets/Resources, searched upwards from the program's and the working directory); else, for art types,
	// a blank placeholder of the requested type, and null for GameObjects, components and untyped loads.
	public static class Resources
	{
		static readonly Dictionary<string, MethodInfo> providers = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
		static int loadedCount;
		static readonly Dictionary<string, Object> built = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static readonly string[] textExtensions = { ".txt", ".bytes", ".xml", ".json", ".csv", ".html", ".htm", ".yaml" };

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			path = path.Replace('\\', '/').Trim('/');
			Object asset = FromProvider(path);
			if (asset != null)
			{
				Object typed = OfType(asset, systemTypeInstance);
				if (typed != null) return typed;
			}
			if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(TextAsset))
			{
				TextAsset text = FromFile(path);
				if (text != null) return text;
			}
			// Unity returns null for a path it cannot find; here art types get a blank asset
			// instead, cached per type and path, so missing art does not show up as null.
			return Placeholder(path, systemTypeInstance);
		}

		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }

		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			path = (path ?? "").Replace('\\', '/').Trim('/');
			string prefix = path.Length == 0 ? "" : path + "/";
			ScanAssemblies();
			List<string> paths = new List<string>();
			foreach (string p in providers.Keys)
				if (p.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) paths.Add(p);
			paths.Sort(StringComparer.OrdinalIgnoreCase);
			List<Object> result = new List<Object>();
			foreach (string p in paths)
			{
				Object typed = OfType(FromProvider(p), systemTypeInstance);
				if (typed != null) result.Add(typed);
			}
			if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(TextAsset))
			{
				string dir = ResourcesFolder();
				if (dir != null && Directory.Exists(Path.Combine(dir, path)))
				{
					// Only text files and [Resource] providers count; Unity's LoadAll returns
					// every asset in the folder, of any type.
					List<string> files = new List<string>(Directory.GetFiles(Path.Combine(dir, path), "*", SearchOption.AllDirectories));
					files.Sort(StringComparer.Ordinal);
					foreach (string file in files)
						if (Array.IndexOf(textExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
							result.Add(ReadText(file));
				}
			}
			return result.ToArray();
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			// Unloads nothing and reports itself finished at once, whereas Unity frees
			// unreferenced assets asynchronously.
			AsyncOperation op = new AsyncOperation();
			op.done = true;
			return op;
		}

		internal static void Reset()
		{
			built.Clear();
			placeholders.Clear();
		}

		static Object OfType(Object asset, Type type)
		{
			if (asset == null) return null;
			if (type.IsInstanceOfType(asset)) return asset;
			GameObject go = asset as GameObject;
			if (go != null && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
			return null;
		}

		static Object FromProvider(string path)
		{
			Object asset;
			if (built.TryGetValue(path, out asset) && asset != null) return asset;
			ScanAssemblies();
			MethodInfo m;
			if (!providers.TryGetValue(path, out m)) return null;
			try
			{
				asset = Prefab.Build(() => (Object)m.Invoke(null, null));
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
			if (asset != null && string.IsNullOrEmpty(asset.name))
				asset.name = path.Substring(path.LastIndexOf('/') + 1);
			built[path] = asset;
			return asset;
		}

		// Finds [Resource] providers in every loaded assembly (and the assemblies those reference).
		static void ScanAssemblies()
		{
			Assembly[] current = AppDomain.CurrentDomain.GetAssemblies();
			if (current.Length == loadedCount) return;
			loadedCount = current.Length;
			List<Assembly> loaded = new List<Assembly>(current);
			foreach (Assembly a in loaded.ToArray())
			{
				if (IsSystem(a.GetName().Name) || scanned.Contains(a)) continue;
				foreach (AssemblyName reference in a.GetReferencedAssemblies())
				{
					if (IsSystem(reference.Name)) continue;
					try
					{
						Assembly r = Assembly.Load(reference);
						if (!loaded.Contains(r)) loaded.Add(r);
					}
					catch (Exception)
					{
					}
				}
			}
			foreach (Assembly a in loaded)
			{
				if (scanned.Contains(a) || IsSystem(a.GetName().Name)) continue;
				scanned.Add(a);
				Type[] types;
				try
				{
					types = a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t == null) continue;
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						ResourceAttribute attr = m.GetCustomAttribute<ResourceAttribute>();
						if (attr == null) continue;
						if (m.GetParameters().Length != 0 || !typeof(Object).IsAssignableFrom(m.ReturnType))
						{
							Debug.LogError("[Resource(\"" + attr.path + "\")] must be on a static method with no parameters returning an Object: " + t.Name + "." + m.Name);
							continue;
						}
						providers[attr.path.Replace('\\', '/').Trim('/')] = m;
					}
				}
			}
		}

		static bool IsSystem(string name)
		{
			return name.StartsWith("System", StringComparison.Ordinal) || name.StartsWith("Microsoft", StringComparison.Ordinal)
				|| name.StartsWith("xunit", StringComparison.Ordinal) || name == "netstandard" || name == "mscorlib"
				|| name.StartsWith("testhost", StringComparison.Ordinal) || name.StartsWith("NuGet", StringComparison.Ordinal)
				|| name.StartsWith("Newtonsoft", StringComparison.Ordinal);
		}

		static TextAsset FromFile(string path)
		{
			string dir = ResourcesFolder();
			if (dir == null) return null;
			foreach (string ext in textExtensions)
			{
				string file = Path.Combine(dir, path + ext);
				if (File.Exists(file)) return ReadText(file);
			}
			return null;
		}

		static TextAsset ReadText(string file)
		{
			TextAsset t = new TextAsset(File.ReadAllBytes(file));
			t.name = Path.GetFileNameWithoutExtension(file);
			return t;
		}

		static string resourcesFolder;

		static string ResourcesFolder()
		{
			if (resourcesFolder != null) return resourcesFolder.Length > 0 ? resourcesFolder : null;
			resourcesFolder = "";
			foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
			{
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				{
					string candidate = Path.Combine(d.FullName, "001_Assets", "Resources");
					if (Directory.Exists(candidate))
					{
						resourcesFolder = candidate;
						return candidate;
					}
				}
			}
			return null;
		}

		// A blank asset of an art type (Material, Texture2D, AudioClip, AnimationClip, Font, TextAsset...).
		static Object Placeholder(string path, Type type)
		{
			if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) return null;
			if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
			string key = type.FullName + ":" + path;
			Object asset;
			if (placeholders.TryGetValue(key, out asset)) return asset;
			try
			{
				asset = (Object)Activator.CreateInstance(type, true);
			}
			catch (MissingMethodException)
			{
				return null;
			}
			asset.name = path.Substring(path.LastIndexOf('/') + 1);
			placeholders[key] = asset;
			return asset;
		}
	}
}
