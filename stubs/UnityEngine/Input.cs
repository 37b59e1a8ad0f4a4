// Stand-in for Unity's Input and on-screen keyboard: nothing is pressed or touched; the Host types into an open keyboard.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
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
