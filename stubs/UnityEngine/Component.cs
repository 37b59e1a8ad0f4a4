// Stand-in for Unity's Component: a part of a GameObject, with the Unity 4 shortcut properties.
using System;
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		public Component() { go = Host.building; }

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go != null ? go.transform : null; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }

		/// <summary>
		/// Reading one of these adds the component when it is missing (collider adds a
		/// BoxCollider), where Unity 4 returns null.
		/// </summary>
		public Animation animation { get { return go.animation; } }
		public AudioSource audio { get { return go.audio; } }
		public Camera camera { get { return go.camera; } }
		public Collider collider { get { return go.collider; } }
		public Renderer renderer { get { return go.renderer; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
	}
}
