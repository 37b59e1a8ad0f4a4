// Stand-in for Unity's enums, Touch, Screen and the immediate-mode GL/GUI calls (drawing does nothing; GUI.Label's text is shown as
// its object's text).
namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Escape = 27, Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}
	public enum Space { World = 0, Self = 1 }
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum SystemLanguage
	{
		Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Russian = 30,
		ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
	}
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public sealed class Screen
	{
		/// <summary>
		/// Width and height start at 960 by 640 here, while Unity gives the actual display size.
		/// </summary>
		public static int width { get; internal set; } = 960;
		public static int height { get; internal set; } = 640;
	}

	public sealed class GL
	{
		public const int LINES = 1;
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void LoadPixelMatrix() { }
		public static void Color(Color c) { }
		public static void Begin(int mode) { }
		public static void Vertex3(float x, float y, float z) { }
		public static void End() { }
	}

	public class GUI
	{
		public static void Label(Rect position, string text) { Host.Label(text); }
	}
	public sealed class GUILayoutOption { }
	public class GUILayout
	{
		/// <summary>
		/// Shows nothing, unlike GUI.Label here; Unity draws this label too.
		/// </summary>
		public static void Label(string text, params GUILayoutOption[] options) { }
	}
	public sealed class GUIStyle
	{
		public int fontSize { get; set; }
	}
}
