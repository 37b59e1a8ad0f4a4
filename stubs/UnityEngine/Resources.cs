// Stand-in for Unity's Resources: a path loads its prefab manifest (Assets/Resources/<path>.xml) once, as a template
// that is not in the scene; a path without one is a blank object (missing art).
using System.Collections.Generic;
namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly HashSet<string> loading = new HashSet<string>();

		public static Object Load(string path)
		{
			string key = path.Replace('\\', '/').ToLowerInvariant();
			Object asset;
			if (cache.TryGetValue(key, out asset)) return asset;
			if (!loading.Add(key)) { Host.Log("Resources.Load: \"" + path + "\" refers to itself"); return null; }
			try { asset = Manifest.BuildPrefab(path); } finally { loading.Remove(key); }
			if (asset == null)
			{
				Host.Log("Resources.Load: no manifest for \"" + path + "\", using a blank object");
				asset = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
			}
			return cache[key] = asset;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
	}
}
