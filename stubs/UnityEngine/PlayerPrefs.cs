// Stand-in for Unity's PlayerPrefs: a "key<TAB>type<TAB>value" file under Host.DataPath, written on every change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, KeyValuePair<char, string>> prefs;   // key -> (type i/f/s, value)

		/// <summary>
		/// Unity keeps prefs in a store that differs by platform, such as the Windows registry or a
		/// plist on macOS; this stub uses one text file under the Host's data path.
		/// </summary>
		static string File { get { return Path.Combine(Host.DataPath, "PlayerPrefs.txt"); } }
		static string Esc(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unesc(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}

		internal static void Unload() { prefs = null; }

		static Dictionary<string, KeyValuePair<char, string>> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, KeyValuePair<char, string>>();
				if (System.IO.File.Exists(File))
					foreach (string line in System.IO.File.ReadAllLines(File, Encoding.UTF8))
					{
						string[] p = line.Split('\t');
						if (p.Length == 3 && p[1].Length == 1) prefs[Unesc(p[0])] = new KeyValuePair<char, string>(p[1][0], Unesc(p[2]));
					}
				return prefs;
			}
		}

		static string Get(string key, char type)
		{
			KeyValuePair<char, string> v;
			return Prefs.TryGetValue(key, out v) && v.Key == type ? v.Value : null;
		}
		/// <summary>
		/// Each set rewrites the whole file at once, and so do DeleteKey and DeleteAll, whereas
		/// Unity keeps changes in memory until Save is called or the application quits.
		/// </summary>
		static void Set(string key, char type, string value) { Prefs[key] = new KeyValuePair<char, string>(type, value); Save(); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { string v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }

		public static void Save()
		{
			var b = new StringBuilder();
			foreach (var p in Prefs) b.Append(Esc(p.Key)).Append('\t').Append(p.Value.Key).Append('\t').Append(Esc(p.Value.Value)).Append('\n');
			Directory.CreateDirectory(Host.DataPath);
			System.IO.File.WriteAllText(File, b.ToString(), new UTF8Encoding(false));
		}
	}
}
