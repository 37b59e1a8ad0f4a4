// Stand-in for Unity's inert assets: Material, Texture, Texture2D, Mesh, AudioClip, AnimationClip, AnimationEvent (values are stored, nothing is drawn or played).
using System;
using System.Collections.Generic;
namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		internal Renderer owner;
		public Material() { }
		internal Material(Material source, Renderer owner, string rendererName)
		{
			if (source != null) foreach (var p in source.props) props[p.Key] = p.Value;
			name = (source != null ? source.name : rendererName) + " (Instance)";
			this.owner = owner;
		}
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return props.TryGetValue("_MainTex", out object t) ? (Texture)t : null; } set { props["_MainTex"] = value; } }
		public Color GetColor(string propertyName) { return props.TryGetValue(propertyName, out object c) ? (Color)c : new Color(0, 0, 0, 0); }
		public void SetColor(string propertyName, Color color) { props[propertyName] = color; }
		public void SetFloat(string propertyName, float value) { props[propertyName] = value; }
		public void SetTexture(string propertyName, Texture texture) { props[propertyName] = texture; }
		// Unity 5's property-id overload; an id is kept under its number.
		public void SetTexture(int nameID, Texture texture) { props["#" + nameID] = texture; }
		// Nothing is drawn: a pass always sets.
		public bool SetPass(int pass) { return true; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public byte[] EncodeToPNG() { return new byte[0]; }
		// Lays the textures out in rows (left to right, a new row past maximumAtlasSize), resizes
		// this texture to the atlas and returns each texture's rect in 0..1 atlas coordinates.
		public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize)
		{
			Rect[] r = new Rect[textures.Length];
			int x = 0, y = 0, row = 0, w = 1;
			for (int i = 0; i < textures.Length; i++)
			{
				Texture2D t = textures[i];
				if (x > 0 && x + t.width > maximumAtlasSize) { x = 0; y += row + padding; row = 0; }
				r[i] = new Rect(x, y, t.width, t.height);
				w = Math.Max(w, x + t.width); row = Math.Max(row, t.height); x += t.width + padding;
			}
			width = w; height = Math.Max(1, y + row);
			for (int i = 0; i < r.Length; i++) r[i] = new Rect(r[i].x / width, r[i].y / height, r[i].width / width, r[i].height / height);
			return r;
		}
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public int[] triangles { get; set; } = new int[0];
		public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; }
	}

	public sealed class AudioClip : Object { }

	public sealed class AnimationClip : Object
	{
		public float length { get { return 0f; } }
	}

	public sealed class AnimationEvent
	{
		public int intParameter { get; set; }
	}
}
