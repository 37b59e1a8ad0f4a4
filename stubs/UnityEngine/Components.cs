// Stand-in for Unity's components: rendering, audio, animation, camera and text are inert stores; colliders and bodies are moved by Physics.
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

	// Colliders and bodies: Physics.Step moves the bodies and reports contacts (see Physics.cs).
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		// The stand-in's place for Unity's PhysicMaterial: 0 stops the motion into a surface, 1 bounces it back whole.
		public float bounciness { get; set; }
		// The world box around the shape.
		public Bounds bounds { get { return WorldBounds(); } }
		internal virtual Bounds WorldBounds() { return new Bounds(transform.position, Vector3.zero); }
		internal static Vector3 Abs(Vector3 v) { return new Vector3(System.Math.Abs(v.x), System.Math.Abs(v.y), System.Math.Abs(v.z)); }
		internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
	}
	// An axis-aligned box: rotation is ignored.
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds WorldBounds()
		{
			Vector3 s = transform.lossyScale;
			return new Bounds(transform.position + Scale(center, s), Abs(Scale(size, s)));
		}
	}
	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		internal Vector3 WorldCenter { get { return transform.position + Scale(center, transform.lossyScale); } }
		// Scaled by the largest scale axis, as in Unity.
		internal float WorldRadius
		{
			get { Vector3 s = Abs(transform.lossyScale); return System.Math.Abs(radius) * System.Math.Max(s.x, System.Math.Max(s.y, s.z)); }
		}
		internal override Bounds WorldBounds() { float r = WorldRadius; return new Bounds(WorldCenter, new Vector3(r, r, r) * 2f); }
	}

	public class Rigidbody : Component
	{
		internal Vector3 force;   // added since the last step
		public Vector3 velocity { get; set; }
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		// ForceMode.Force: the next step adds force / mass * fixedDeltaTime to the velocity.
		public void AddForce(Vector3 force) { this.force += force; }
	}

	// One side's view of a contact: collider, gameObject, transform and rigidbody are the other side's.
	public class Collision
	{
		public Collider collider { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
		public Rigidbody rigidbody { get { return collider != null ? collider.GetComponent<Rigidbody>() : null; } }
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
		// The clip's events, "seconds Method" each (set in a manifest): a play calls each method on this object's
		// scripts at its time, as a clip's animation events do.
		public List<string> events = new List<string>();
		public AnimationClip clip { get; set; }
		public bool isPlaying { get { return false; } }
		public bool IsPlaying(string name) { return false; }
		public bool Play() { return Play(clip != null ? clip.name : null); }
		public bool Play(string animation)
		{
			played.Add(animation);
			foreach (string e in events)
			{
				string[] part = e.Split(' ');
				foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
					if (Host.FindMethod(mb.GetType(), part[1]) != null)
						Host.AddInvoke(mb, part[1], float.Parse(part[0], System.Globalization.CultureInfo.InvariantCulture), 0f);
			}
			return true;
		}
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
