// Stand-in for Unity's physics: gravity, and the step the Host runs after each fixed step's FixedUpdate. Spheres and
// axis-aligned boxes; bodies bounce off colliders and each other, then OnCollisionEnter and OnTriggerEnter are called.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace UnityEngine
{
	public static class Physics
	{
		// Two colliders, either order, and whether their contact is a trigger's.
		struct Pair : IEquatable<Pair>
		{
			internal Collider a, b;
			internal bool trigger;
			public bool Equals(Pair p)
			{
				return trigger == p.trigger && (ReferenceEquals(a, p.a) && ReferenceEquals(b, p.b) || ReferenceEquals(a, p.b) && ReferenceEquals(b, p.a));
			}
			public override bool Equals(object o) { return o is Pair p && Equals(p); }
			public override int GetHashCode() { return RuntimeHelpers.GetHashCode(a) ^ RuntimeHelpers.GetHashCode(b) ^ (trigger ? 1 : 0); }
		}
		// A new contact: b's velocity minus a's, before the bounce.
		sealed class Contact { internal Pair pair; internal Vector3 relative; }
		sealed class Body { internal Rigidbody rb; internal Collider col; }

		static readonly Vector3 defaultGravity = new Vector3(0f, -9.81f, 0f);
		public static Vector3 gravity { get; set; } = defaultGravity;

		static HashSet<Pair> touching = new HashSet<Pair>();   // pairs in contact at the last step

		internal static void Reset() { gravity = defaultGravity; touching.Clear(); }

		internal static void Step(float dt)
		{
			// What takes part: enabled colliders on active objects; a Rigidbody moves its object's first such collider.
			var colliders = new List<Collider>();
			var bodies = new List<Body>();
			foreach (GameObject go in Host.Objects())
			{
				if (!go.activeInHierarchy) continue;
				Collider first = null;
				foreach (Component c in go.comps) if (c is Collider col && Live(col)) { colliders.Add(col); if (first == null) first = col; }
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb != null && first != null) bodies.Add(new Body { rb = rb, col = first });
			}
			var now = new HashSet<Pair>();
			var fresh = new List<Contact>();
			foreach (Body body in bodies)
			{
				if (!body.rb.isKinematic) Move(body, dt, colliders, now, fresh);
				else foreach (Collider other in colliders) Touch(body, other, now, fresh, true);
			}
			touching = now;
			// The handlers run after the solver, in the order the contacts began; they may change anything.
			foreach (Contact c in fresh)
			{
				if (c.pair.trigger)
				{
					Send(c.pair.a, "OnTriggerEnter", typeof(Collider), c.pair.b);
					Send(c.pair.b, "OnTriggerEnter", typeof(Collider), c.pair.a);
				}
				else
				{
					Send(c.pair.a, "OnCollisionEnter", typeof(Collision), new Collision { collider = c.pair.b, relativeVelocity = c.relative });
					Send(c.pair.b, "OnCollisionEnter", typeof(Collision), new Collision { collider = c.pair.a, relativeVelocity = -c.relative });
				}
			}
		}

		static bool Live(Collider c) { return !c.destroyed && c.enabled && c.go != null && !c.go.destroyed && c.go.activeInHierarchy; }

		static void Move(Body body, float dt, List<Collider> colliders, HashSet<Pair> now, List<Contact> fresh)
		{
			Rigidbody rb = body.rb;
			float inverseMass = rb.mass > 0f ? 1f / rb.mass : 1f;
			Vector3 v = rb.velocity + rb.force * (inverseMass * dt);
			rb.force = Vector3.zero;
			if (rb.useGravity) v += gravity * dt;
			if (rb.drag > 0f) v *= Mathf.Clamp01(1f - rb.drag * dt);
			rb.velocity = v;
			// Sub-steps of at most half the body's smallest half-extent, so that a fast body does not pass through a thin one.
			float reach = rb.velocity.magnitude * dt, half = Extent(body.col) * 0.5f;
			int steps = half > 0f ? Math.Min(1000, Math.Max(1, (int)Math.Ceiling(reach / half))) : 1;
			for (int i = 0; i < steps; i++)
			{
				Vector3 d = rb.velocity * (dt / steps);
				if (d != Vector3.zero) body.col.transform.position = body.col.transform.position + d;
				foreach (Collider other in colliders) Touch(body, other, now, fresh, false);
			}
		}

		static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		static float Extent(Collider c)
		{
			if (c is SphereCollider s) return s.WorldRadius;
			Vector3 e = c.bounds.extents;
			return Math.Min(e.x, Math.Min(e.y, e.z));
		}

		// Tests the body against another collider; a solid contact pushes them apart and bounces the velocities.
		static void Touch(Body body, Collider other, HashSet<Pair> now, List<Contact> fresh, bool kinematic)
		{
			Collider mine = body.col;
			if (ReferenceEquals(other.go, mine.go) || !Live(other) || !Live(mine)) return;
			bool trigger = mine.isTrigger || other.isTrigger;
			if (kinematic && !trigger) return;
			Vector3 normal;   // from other towards the body
			float gap;        // negative: overlapping by that much
			if (!Separation(mine, other, out normal, out gap)) return;
			float slop = trigger ? 0f : Math.Max(1e-4f, Extent(mine) * 1e-3f);
			if (trigger ? gap >= 0f : gap > slop) return;
			var pair = new Pair { a = mine, b = other, trigger = trigger };
			Rigidbody orb = other.GetComponent<Rigidbody>();
			Vector3 ov = orb != null ? orb.velocity : Vector3.zero;
			if (!touching.Contains(pair) && now.Add(pair)) fresh.Add(new Contact { pair = pair, relative = ov - body.rb.velocity });
			else now.Add(pair);
			if (trigger) return;

			// Inverse masses: a kinematic body or a static collider does not give way.
			Rigidbody rb = body.rb;
			float im = rb.mass > 0f ? 1f / rb.mass : 1f;
			float iom = orb != null && !orb.isKinematic ? (orb.mass > 0f ? 1f / orb.mass : 1f) : 0f;
			if (gap < 0f)
			{
				Vector3 push = normal * -gap / (im + iom);
				mine.transform.position = mine.transform.position + push * im;
				if (iom > 0f) other.transform.position = other.transform.position - push * iom;
			}
			float into = Dot(rb.velocity - ov, normal);
			if (into >= 0f) return;
			float restitution = Math.Max(mine.bounciness, other.bounciness);
			Vector3 impulse = normal * (-(1f + restitution) * into / (im + iom));
			rb.velocity += impulse * im;
			if (iom > 0f) orb.velocity -= impulse * iom;
		}

		// The signed distance between two shapes and the normal from b towards a; false if a pair of shapes is not handled.
		static bool Separation(Collider a, Collider b, out Vector3 normal, out float gap)
		{
			normal = Vector3.up;
			gap = 0f;
			SphereCollider sa = a as SphereCollider, sb = b as SphereCollider;
			if (sa != null && sb != null)
			{
				Vector3 d = sa.WorldCenter - sb.WorldCenter;
				float m = d.magnitude;
				if (m > 1e-6f) normal = d / m;
				gap = m - sa.WorldRadius - sb.WorldRadius;
				return true;
			}
			if (sa != null && b is BoxCollider) { SphereBox(sa.WorldCenter, sa.WorldRadius, b.bounds, out normal, out gap); return true; }
			if (sb != null && a is BoxCollider) { SphereBox(sb.WorldCenter, sb.WorldRadius, a.bounds, out normal, out gap); normal = -normal; return true; }
			if (a is BoxCollider && b is BoxCollider) { BoxBox(a.bounds, b.bounds, out normal, out gap); return true; }
			return false;
		}

		// Normal from the box towards the sphere.
		static void SphereBox(Vector3 c, float r, Bounds box, out Vector3 normal, out float gap)
		{
			Vector3 min = box.min, max = box.max;
			var p = new Vector3(Mathf.Clamp(c.x, min.x, max.x), Mathf.Clamp(c.y, min.y, max.y), Mathf.Clamp(c.z, min.z, max.z));
			Vector3 d = c - p;
			float m = d.magnitude;
			if (m > 1e-6f)
			{
				normal = d / m;
				gap = m - r;
				return;
			}
			// The centre is inside the box: out through the nearest face.
			BoxBox(new Bounds(c, Vector3.zero), box, out normal, out gap);
			gap -= r;
		}

		// Normal from b towards a along the axis of least overlap.
		static void BoxBox(Bounds a, Bounds b, out Vector3 normal, out float gap)
		{
			Vector3 d = a.center - b.center, e = a.extents + b.extents;
			float gx = Math.Abs(d.x) - e.x, gy = Math.Abs(d.y) - e.y, gz = Math.Abs(d.z) - e.z;
			if (gx >= gy && gx >= gz) { gap = gx; normal = new Vector3(d.x < 0f ? -1f : 1f, 0f, 0f); }
			else if (gy >= gz) { gap = gy; normal = new Vector3(0f, d.y < 0f ? -1f : 1f, 0f); }
			else { gap = gz; normal = new Vector3(0f, 0f, d.z < 0f ? -1f : 1f); }
		}

		// The message on every enabled script of the collider's object, while it is there.
		static void Send(Collider c, string message, Type type, object arg)
		{
			if (c.go == null || c.go.destroyed || !c.go.activeInHierarchy) return;
			foreach (Component comp in c.go.comps.ToArray())
				if (comp is MonoBehaviour mb && mb.on && !mb.destroyed && c.go.activeInHierarchy) Host.CallMessage(mb, message, type, arg);
		}
	}
}
