// Stand-in engine part: Instantiate's copy of an object tree and of the fields Unity would serialize.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
namespace UnityEngine
{
	internal static class Cloner
	{
		sealed class Same : IEqualityComparer<Object>
		{
			public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
			public int GetHashCode(Object o) { return RuntimeHelpers.GetHashCode(o); }
		}
		internal const BindingFlags Fields = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Assembly engine = typeof(Object).Assembly;

		// The engine's own base classes: their state is not copied as fields.
		internal static bool IsBase(Type t) { return t == null || t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object); }

		// Public or [SerializeField], not [NonSerialized], static, readonly or const.
		internal static bool IsSerialized(FieldInfo f)
		{
			return !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false)
				&& (f.IsPublic || f.IsDefined(typeof(SerializeField), false));
		}

		static bool IsSerializable(Type t, bool element)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			Type e = ElementType(t);
			if (e != null) return !element && IsSerializable(e, true);
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsGenericType || t.IsInterface) return false;
			return t.Assembly == engine || t.IsSerializable && !(t.Namespace ?? "").StartsWith("System");
		}

		// T of T[] or List<T>, else null.
		internal static Type ElementType(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 ? t.GetElementType() : null;
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
		}

		internal static object MakeList(Type t, IList items)
		{
			Type e = ElementType(t);
			if (t.IsArray)
			{
				Array a = Array.CreateInstance(e, items.Count);
				for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
				return a;
			}
			var list = (IList)Activator.CreateInstance(t);
			foreach (object x in items) list.Add(x);
			return list;
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component c ? c.go : null);
			if (src == null)
			{
				Object copy = original.RawCopy();
				copy.nm = original.nm + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>(new Same());
			GameObject root = CopyTree(src, map);
			root.nm = src.nm + "(Clone)";
			if (position.HasValue) root.transform.lp = position.Value;
			if (rotation.HasValue) root.transform.lr = rotation.Value;
			foreach (var p in new List<KeyValuePair<Object, Object>>(map))
				if (p.Key is Component && !(p.Key is Transform)) CopyFields(p.Key, p.Value, map);
			Host.Sync(root);
			return original is Component ? map[original] : root;
		}

		static GameObject CopyTree(GameObject s, Dictionary<Object, Object> map)
		{
			var g = new GameObject(s.nm, true) { tag = s.tag, layer = s.layer };
			g.self = s.self;
			g.transform.lp = s.transform.lp;
			g.transform.ls = s.transform.ls;
			g.transform.lr = s.transform.lr;
			map[s] = g;
			map[s.transform] = g.transform;
			foreach (Component c in s.comps.ToArray())
			{
				if (c is Transform || c.destroyed) continue;
				Component n = Host.NewComponent(g, c.GetType());
				if (n == null) continue;
				if (c is Behaviour b) ((Behaviour)n).en = b.en;
				map[c] = n;
			}
			foreach (Transform k in s.transform.kids.ToArray()) CopyTree(k.go, map).transform.Attach(g.transform);
			return g;
		}

		// Engine components copy all their state; scripts copy what Unity serializes, references into the tree remapped.
		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); !IsBase(t); t = t.BaseType)
			{
				bool own = t.Assembly == engine;
				foreach (FieldInfo f in t.GetFields(Fields))
				{
					if (f.IsInitOnly || f.IsLiteral) continue;
					if (!own && !(IsSerialized(f) && IsSerializable(f.FieldType, false))) continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map));
				}
			}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			// Any other value is kept as it is. A field holding a serializable class therefore
			// points at the same instance in the copy as in the original, where Unity's
			// Instantiate gives the copy an instance of its own.
			if (v == null || ElementType(v.GetType()) == null) return v;
			var items = new List<object>();
			foreach (object x in (IEnumerable)v) items.Add(CopyValue(x, map));
			return MakeList(v.GetType(), items);
		}
	}
}
