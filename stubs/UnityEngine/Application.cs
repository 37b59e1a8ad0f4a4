// Stand-in for Unity's Application: scene switching through the Host, paths under Host.DataPath.
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }   // the game is played as its Android build
		// The machine's language (its UI culture: LANG, LC_ALL on Linux), Unknown for one the enum does not name, as Unity's.
		public static SystemLanguage systemLanguage { get { return Language(CultureInfo.CurrentUICulture); } }
		static SystemLanguage Language(CultureInfo c) => c.TwoLetterISOLanguageName switch
		{
			"zh" => Regex.IsMatch(c.Name, "Hant|TW|HK|MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified,
			"en" => SystemLanguage.English, "fr" => SystemLanguage.French, "de" => SystemLanguage.German,
			"ja" => SystemLanguage.Japanese, "ko" => SystemLanguage.Korean, "ru" => SystemLanguage.Russian,
			_ => SystemLanguage.Unknown
		};
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";
		public static string dataPath { get { return persistentDataPath; } }
		public static string persistentDataPath { get { Directory.CreateDirectory(Host.DataPath); return Host.DataPath; } }

		// The switch happens at the end of the frame.
		public static void LoadLevel(string name) { Host.RequestScene(name, null); }
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			var op = new AsyncOperation();
			Host.RequestScene(levelName, op);
			return op;
		}
		public static void OpenURL(string url) { Host.Log("OpenURL: " + url); }
		public static void Quit() { Host.Log("Application.Quit"); }
	}
}
