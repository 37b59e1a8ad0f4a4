// Stand-in for Unity's inert components (rendering, physics, audio, animation, camera, text): they store values and do nothing else.
using System.Collections.Generic;
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		// As in Unity, the first read gives this renderer its own copy (a clone's renderer copies the material it was cloned with).
		public Material material
		{
			get { if (mat == null || mat.owner != this) mat = new Material(mat, this, name); return mat; }
			set { mat = value; }
		}
		// Nothing has a drawn size here: an empty box at the object's position.
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public class TextMesh : Component
	{
		// What the player reads: kept as data.
		public string text { get; set; }
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public void AddForce(Vector3 force) { velocity += force; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
		public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animation : Behaviour
	{
		// The animations asked for, in order (nothing is animated).
		internal readonly List<string> played = new List<string>();
		public AnimationClip clip { get; set; }
		public bool isPlaying { get { return false; } }
		public bool IsPlaying(string name) { return false; }
		public bool Play() { played.Add(clip != null ? clip.name : null); return true; }
		public bool Play(string animation) { played.Add(animation); return true; }
		public void Stop() { }
	}

	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool isPlaying { get { return false; } }
		public void Play() { }
		public void PlayOneShot(AudioClip clip) { }
		public void Stop() { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}

	public class Camera : Behaviour
	{
		// No projection: screen and world coordinates are the same.
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}
}
