// Stand-in for Unity's Input and on-screen keyboard: nothing is touched; the Host presses keys (one press: down and held
// for one frame, up the next) and types into an open keyboard.
namespace UnityEngine
{
	public static class Input
	{
		static KeyCode pressed = KeyCode.None;
		static int pressFrame = -1;

		// The press starts on the next frame.
		internal static void Press(KeyCode key) { pressed = key; pressFrame = Time.frameCount + 1; }
		public static bool GetKey(KeyCode key) { return key == pressed && Time.frameCount == pressFrame; }
		public static bool GetKeyDown(KeyCode key) { return GetKey(key); }
		public static bool GetKeyUp(KeyCode key) { return key == pressed && Time.frameCount == pressFrame + 1; }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { return default(Touch); }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
	}

	public class TouchScreenKeyboard
	{
		public string text { get; set; }
		public bool done { get; internal set; }
		public bool active { get; set; }
		public static TouchScreenKeyboard Open(string text)
		{
			var k = new TouchScreenKeyboard { text = text ?? "", active = true };
			Host.Keyboard = k;
			return k;
		}
	}
}
