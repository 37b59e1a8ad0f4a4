// Stand-in for Unity's Transform: hierarchy, position/scale (no rotation in the position math), stored rotation.
using System.Collections;
using System.Collections.Generic;
namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> kids = new List<Transform>();
		internal Vector3 lp, ls = Vector3.one;
		internal Quaternion lr = Quaternion.identity;

		// Reparenting keeps the world position, as in Unity (rotation and scale stay local: a stand-in simplification).
		public Transform parent { get { return parentT; } set { SetParent(value); } }
		public void SetParent(Transform p)
		{
			if (ReferenceEquals(p, parentT)) return;
			for (Transform t = p; !ReferenceEquals(t, null); t = t.parentT) if (ReferenceEquals(t, this)) return;
			Vector3 world = position;
			Attach(p);
			position = world;
			if (go.live) Host.Sync(go);
		}
		internal void Attach(Transform p)
		{
			if (parentT != null) parentT.kids.Remove(this); else Host.roots.Remove(go);
			parentT = p;
			if (p != null) p.kids.Add(this); else if (go.live && !go.destroyed) Host.roots.Add(go);
		}
		public int childCount { get { return kids.Count; } }
		public Transform GetChild(int index) { return kids[index]; }
		/// <summary>
		/// This walks a copy of the child list, so reparenting children inside a foreach skips none
		/// of them, whereas Unity's enumerator reads the live child list by index.
		/// </summary>
		public IEnumerator GetEnumerator() { return kids.ToArray().GetEnumerator(); }

		// A name or a "a/b/c" path below this transform; inactive children count too.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform k in t.kids) if (k.go.nm == part) { next = k; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }

		static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
		static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }
		public Vector3 lossyScale { get { return parentT == null ? ls : Mul(parentT.lossyScale, ls); } }
		public Vector3 position
		{
			get { return parentT == null ? lp : parentT.position + Mul(parentT.lossyScale, lp); }
			set
			{
				if (parentT == null) { lp = value; return; }
				Vector3 d = value - parentT.position, s = parentT.lossyScale;
				lp = new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
			}
		}
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Quaternion rotation
		{
			get { return parentT == null ? lr : parentT.rotation * lr; }
			set { lr = parentT == null ? value : Inverse(parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) lr = lr * q; else rotation = q * rotation;
		}
	}
}
