// Stand-in for Unity's UnityEngine.Object: name, "fake null", Instantiate, Destroy, Find.
using System;
namespace UnityEngine
{
	public class Object
	{
		internal string nm;
		internal bool destroyed;

		// A component's name is its GameObject's name, as in Unity.
		public string name
		{
			get { var c = this as Component; return c != null && c.go != null ? c.go.nm : nm; }
			set { var c = this as Component; if (c != null && c.go != null) c.go.nm = value; else nm = value; }
		}

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object x, Object y) { bool a = IsNull(x), b = IsNull(y); return a || b ? a && b : ReferenceEquals(x, y); }
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && IsNull(this); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		internal Object RawCopy() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, null); }

		// At the end of the frame, like Unity.
		public static void Destroy(Object obj) { Host.QueueDestroy(obj); }
		public static void Destroy(Object obj, float t) { Host.QueueDestroy(obj, Time.time + t); }

		/// <summary>
		/// This marks the root of a child's hierarchy as kept, whereas Unity accepts only root
		/// objects (or their components) here and logs a warning for a child.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component c ? c.go : null);
			if (go == null) return;
			while (go.transform.parentT != null) go = go.transform.parentT.go;
			go.keep = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Host.Objects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) return go;
				foreach (Component c in go.comps) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			}
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
	}
}
