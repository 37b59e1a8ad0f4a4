// Stand-in for Unity's Debug: log lines go to Host.Log.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Host.Log(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Log("Warning: " + message); }
		public static void LogError(object message) { Log("Error: " + message); }
	}
}
