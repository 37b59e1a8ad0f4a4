// Stand-in engine part: builds scenes (Assets/Scenes/<name>.xml) and prefabs (Assets/Resources/<path>.xml) from
// XML manifests, and gives still-null serialized reference fields blank placeholders (see DESIGN.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
namespace UnityEngine
{
	internal static class Manifest
	{
		sealed class Build
		{
			internal bool scene, live;
			internal readonly List<GameObject> roots = new List<GameObject>();
			internal readonly List<KeyValuePair<Component, XElement>> todo = new List<KeyValuePair<Component, XElement>>();
		}

		static Dictionary<string, string> scenes, prefabs;   // lower-case name or path -> file
		static Dictionary<string, Type> types;
		static bool referencesLoaded;

		internal static void Clear() { scenes = prefabs = null; Resources.cache.Clear(); }

		static Dictionary<string, string> Index(string folder)
		{
			var index = new Dictionary<string, string>();
			string dir = Path.Combine(Host.AssetsPath, folder);
			if (Directory.Exists(dir))
				foreach (string f in Directory.GetFiles(dir, "*.xml", SearchOption.AllDirectories))
					index[f.Substring(dir.Length + 1, f.Length - dir.Length - 5).Replace('\\', '/').ToLowerInvariant()] = f;
			return index;
		}

		internal static List<GameObject> BuildScene(string name)
		{
			if (scenes == null) scenes = Index("Scenes");
			var b = new Build { scene = true, live = true };
			string file;
			if (name == null || !scenes.TryGetValue(name.ToLowerInvariant(), out file)) { Host.Log("No scene manifest for \"" + name + "\""); return b.roots; }
			XElement root = XDocument.Load(file).Root;
			// gravity="x,y,z": the scene's physics gravity, as the project settings would give it; kept until another scene sets it.
			if (root.Attribute("gravity") != null) Physics.gravity = V3((string)root.Attribute("gravity"));
			XElement[] objects = root.Elements("object").ToArray();
			foreach (XElement e in objects) if (e.Attribute("prefab") == null) b.roots.Add(Make(e, null, b, null));
			Wire(b);
			// <object prefab="path"/>: an instance of a prefab placed in the scene.
			foreach (XElement e in objects) if (e.Attribute("prefab") != null) Object.Instantiate(Resources.Load((string)e.Attribute("prefab")));
			return b.roots;
		}

		// A template tree, not in the scene; null if the path has no manifest.
		internal static GameObject BuildPrefab(string path)
		{
			if (prefabs == null) prefabs = Index("Resources");
			string file;
			if (!prefabs.TryGetValue(path.Replace('\\', '/').ToLowerInvariant(), out file)) return null;
			var b = new Build();
			XElement root = XDocument.Load(file).Root, alias = root;
			// <object prefab="path"/> as a whole prefab: built as that prefab, under this one's name (a model like another);
			// its <component type> children set fields of the root's components of those types after the prefab's own.
			string like = (string)root.Attribute("prefab"), name = Path.GetFileNameWithoutExtension(file);
			if (like != null && prefabs.TryGetValue(like.ToLowerInvariant(), out file)) root = XDocument.Load(file).Root;
			b.roots.Add(Make(root, null, b, name));
			if (like != null)
			{
				b.roots[0].name = name;
				foreach (XElement x in alias.Elements("component"))
				{
					Type t = FindType((string)x.Attribute("type"));
					Component c = t == null ? null : b.roots[0].GetComponent(t);
					if (c != null) b.todo.Add(new KeyValuePair<Component, XElement>(c, x));
				}
			}
			Wire(b);
			return b.roots[0];
		}

		static Vector3 V3(string s)
		{
			float[] f = s.Split(',').Select(x => float.Parse(x.Trim(), CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(f[0], f[1], f.Length > 2 ? f[2] : 0f);
		}

		static GameObject Make(XElement e, Transform parent, Build b, string defaultName)
		{
			var go = new GameObject((string)e.Attribute("name") ?? defaultName ?? "GameObject", b.live);
			if (parent != null) go.transform.Attach(parent);
			go.tag = (string)e.Attribute("tag") ?? "Untagged";
			string layer = (string)e.Attribute("layer");
			int n;
			if (layer != null) go.layer = int.TryParse(layer, out n) ? n : Math.Max(0, LayerMask.NameToLayer(layer));
			go.self = !"false".Equals((string)e.Attribute("active"), StringComparison.OrdinalIgnoreCase);
			if (e.Attribute("pos") != null) go.transform.lp = V3((string)e.Attribute("pos"));
			if (e.Attribute("scale") != null) go.transform.ls = V3((string)e.Attribute("scale"));
			if (e.Attribute("rot") != null) go.transform.lr = Quaternion.Euler(V3((string)e.Attribute("rot")));
			foreach (XElement x in e.Elements())
			{
				if (x.Name == "object") { Make(x, go.transform, b, null); continue; }
				if (x.Name != "component") continue;
				Type t = FindType((string)x.Attribute("type"));
				if (t == null) { Host.Log("Manifest: unknown component type " + (string)x.Attribute("type")); continue; }
				Component c = t == typeof(Transform) ? go.transform : Host.NewComponent(go, t);
				if (c != null) b.todo.Add(new KeyValuePair<Component, XElement>(c, x));
			}
			return go;
		}

		// Component types by full and simple name, across the loaded assemblies.
		internal static Type FindType(string name)
		{
			Type t = null;
			if (types == null) types = TypeIndex();
			if (name == null || types.TryGetValue(name, out t)) return t;
			if (referencesLoaded) return null;
			// The game's assembly may not be loaded yet: load the assemblies beside the program, and look again.
			referencesLoaded = true;
			var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
			foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
				if (!loaded.Contains(Path.GetFileNameWithoutExtension(dll)))
					try { Assembly.Load(AssemblyName.GetAssemblyName(dll)); } catch (Exception) { }
			types = TypeIndex();
			return types.TryGetValue(name, out t) ? t : null;
		}

		static Dictionary<string, Type> TypeIndex()
		{
			var index = new Dictionary<string, Type>();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] all;
				try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
				foreach (Type t in all)
					if (typeof(Component).IsAssignableFrom(t))
					{
						index[t.FullName] = t;
						if (!index.ContainsKey(t.Name)) index[t.Name] = t;
					}
			}
			return index;
		}

		static void Wire(Build b)
		{
			foreach (var p in b.todo.ToArray())
				foreach (XElement set in p.Value.Elements("set"))
					try { Apply(p.Key, set, b); }
					catch (Exception e) { Host.Log("Manifest: " + p.Key.GetType().Name + "." + (string)set.Attribute("field") + ": " + e.Message); }
			foreach (var p in b.todo.ToArray())
				if (!(p.Key is Transform)) Placeholders(p.Key, p.Value, b);
		}

		static void Apply(Component target, XElement set, Build b)
		{
			string field = (string)set.Attribute("field");
			Type type = null;
			Action<object> assign = null;
			for (Type t = target.GetType(); assign == null && t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(field, Cloner.Fields);
				PropertyInfo p = f == null ? t.GetProperty(field, Cloner.Fields) : null;
				if (f != null) { type = f.FieldType; assign = v => f.SetValue(target, v); }
				else if (p != null && p.CanWrite) { type = p.PropertyType; assign = v => p.SetValue(target, v, null); }
			}
			if (assign == null) { Host.Log("Manifest: " + target.GetType().Name + " has no field " + field); return; }
			string s;
			if ((s = (string)set.Attribute("value")) != null) assign(Parse(s, type));
			else if ((s = (string)set.Attribute("ref")) != null) assign(As(Resolve(s, b), type));
			else if ((s = (string)set.Attribute("prefab")) != null) assign(As(Resources.Load(s.StartsWith("Resources/") ? s.Substring(10) : s), type));
			else if ((s = (string)set.Attribute("lines")) != null) assign(Cloner.MakeList(type, File.ReadAllLines(Path.Combine(Host.AssetsPath, s), Encoding.UTF8)));
			else if ((s = (string)set.Attribute("refs")) != null)
				assign(Cloner.MakeList(type, s.Split(';').Select(r => As(Resolve(r.Trim(), b), Cloner.ElementType(type))).ToList()));
			else if ((s = (string)set.Attribute("count")) != null)
			{
				// n blank entries: assets (AudioClip, Texture, ...) as empty ones named <field><i>, strings "", the rest null.
				Type e = Cloner.ElementType(type);
				bool asset = typeof(Object).IsAssignableFrom(e) && !typeof(Component).IsAssignableFrom(e) && e != typeof(GameObject) && !e.IsAbstract;
				var items = new List<object>();
				for (int i = 0; i < int.Parse(s); i++)
				{
					object item = e == typeof(string) ? "" : e.IsValueType ? Activator.CreateInstance(e) : null;
					if (asset) { var o = (Object)Activator.CreateInstance(e, true); o.name = field + i; item = o; }
					items.Add(item);
				}
				assign(Cloner.MakeList(type, items));
			}
			else if ((string)set.Attribute("null") == "true") assign(null);
		}

		static object Parse(string s, Type t)
		{
			if (t == typeof(string)) return s;
			// A list or array of values: "a; b; c".
			if (Cloner.ElementType(t) != null) return Cloner.MakeList(t, s.Split(';').Select(x => Parse(x.Trim(), Cloner.ElementType(t))).ToList());
			if (t.IsEnum) return Enum.Parse(t, s, true);
			if (t == typeof(bool)) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
			if (t == typeof(Vector3)) return V3(s);
			return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		}

		// A path from the prefab's root ("." = the root) or, in a scene, from the scene's roots.
		static GameObject Resolve(string path, Build b)
		{
			Transform t = null;
			if (path == ".") t = b.roots[0].transform;
			else if (!b.scene) t = b.roots[0].transform.Find(path);
			else
			{
				int slash = path.IndexOf('/');
				string first = slash < 0 ? path : path.Substring(0, slash);
				foreach (GameObject r in b.roots)
					if (r.nm == first && (t = slash < 0 ? r.transform : r.transform.Find(path.Substring(slash + 1))) != null) break;
			}
			if (t == null) Host.Log("Manifest: no object at \"" + path + "\"");
			return t != null ? t.go : null;
		}

		// An object as a value of type t: the GameObject itself, its Transform, or its component of that type.
		static object As(Object o, Type t)
		{
			if (ReferenceEquals(o, null) || t.IsInstanceOfType(o)) return o;
			GameObject go = o as GameObject ?? (o is Component c ? c.go : null);
			if (go == null) return null;
			if (t == typeof(GameObject)) return go;
			Component found = go.GetComponent(t);
			if (found == null) Host.Log("Manifest: " + go.nm + " has no " + t.Name);
			return found;
		}

		/// <summary>
		/// Unlike Unity, where an unassigned serialized reference stays null, a serialized field
		/// still null after the sets and not marked null="true" gets a filler where Placeholder
		/// makes one. Strings become "" and lists become empty, as Unity also gives. A GameObject
		/// field gets a new bare child named after the field. A UnityEngine or EZGUI component
		/// field gets a new child carrying a new component of that type. A script field gets the
		/// first instance of its type found in the built trees.
		/// </summary>
		static void Placeholders(Component c, XElement manifest, Build b)
		{
			var keepNull = new HashSet<string>(manifest.Elements("set").Where(s => (string)s.Attribute("null") == "true").Select(s => (string)s.Attribute("field")));
			for (Type t = c.GetType(); !Cloner.IsBase(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Cloner.Fields))
				{
					if (!Cloner.IsSerialized(f) || keepNull.Contains(f.Name) || f.GetValue(c) != null) continue;
					object v = Placeholder(f.FieldType, f.Name, c.go, b);
					if (v != null) f.SetValue(c, v);
				}
		}

		static object Placeholder(Type t, string name, GameObject owner, Build b)
		{
			if (t == typeof(string)) return "";
			if (Cloner.ElementType(t) != null) return Cloner.MakeList(t, new object[0]);
			if (t == typeof(GameObject)) return Child(owner, name, b);
			if (!typeof(Component).IsAssignableFrom(t) || Cloner.IsBase(t)) return null;
			string asm = t.Assembly.GetName().Name;
			if (asm == "UnityEngine" || asm == "EZGUI")
			{
				if (t.IsAbstract) return null;
				GameObject child = Child(owner, name, b);
				return t == typeof(Transform) ? child.transform : Host.NewComponent(child, t);
			}
			if (!typeof(MonoBehaviour).IsAssignableFrom(t)) return null;
			// A script type: an instance already in this tree, else nothing.
			foreach (GameObject r in b.roots)
				foreach (GameObject go in Tree(r))
				{
					Component found = go.GetComponent(t);
					if (found != null) return found;
				}
			return null;
		}

		static GameObject Child(GameObject owner, string name, Build b)
		{
			var go = new GameObject(name, b.live);
			go.transform.Attach(owner.transform);
			return go;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform k in go.transform.kids.ToArray())
				foreach (GameObject g in Tree(k.go)) yield return g;
		}
	}
}
