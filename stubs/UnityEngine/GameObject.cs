// Stand-in for Unity's GameObject: name, tag, layer, active state, components, Find.
using System;
using System.Collections.Generic;
namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool live, keep, self = true;
		public Transform transform { get; private set; }
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		// live = in the current scene; templates (loaded prefabs) are not.
		internal GameObject(string name, bool live)
		{
			nm = name;
			transform = new Transform { go = this };
			comps.Add(transform);
			this.live = live;
			if (live) Host.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return self; } }
		public bool activeInHierarchy { get { return self && (transform.parentT == null || transform.parentT.go.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			if (self == value) return;
			self = value;
			if (live) Host.Sync(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform)) return transform;
			Component c = Host.NewComponent(this, componentType);
			if (live && c is MonoBehaviour mb) Host.Sync(mb);
			return c;
		}
		public Component GetComponent(Type type)
		{
			foreach (Component c in comps) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			foreach (Component c in comps) if (c is T t && !c.destroyed) found.Add(t);
			return found.ToArray();
		}

		// Unity 4 shortcuts. Stand-in rule: an object without the component gets an inert one.
		T Shortcut<T, TNew>() where T : Component where TNew : T { return GetComponent<T>() ?? (T)AddComponent(typeof(TNew)); }
		public Animation animation { get { return Shortcut<Animation, Animation>(); } }
		public AudioSource audio { get { return Shortcut<AudioSource, AudioSource>(); } }
		public Camera camera { get { return Shortcut<Camera, Camera>(); } }
		public Collider collider { get { return Shortcut<Collider, BoxCollider>(); } }
		public Renderer renderer { get { return Shortcut<Renderer, MeshRenderer>(); } }
		public Rigidbody rigidbody { get { return Shortcut<Rigidbody, Rigidbody>(); } }

		// The named method on the object's scripts, with the value as a string (what a native plug-in hands on).
		public void SendMessage(string methodName, object value) { Host.Send(this, methodName, value == null ? null : value.ToString()); }

		// Active objects only; a name with '/' is a path from a root.
		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				GameObject go = Host.Find(name.TrimStart('/'));
				return go != null && go.activeInHierarchy ? go : null;
			}
			foreach (GameObject go in Host.Objects()) if (go.nm == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Host.Objects()) if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
	}
}
