using UnityEngine;

namespace Debuger
{
	/// <summary>
	/// The game's logger. Log and LogWarning print only while IsEnableLog is set; errors always
	/// print.
	/// </summary>
	public static class Deb
	{
		public static bool IsEnableLog = true;

		public static void Log(object message)
		{
			if (IsEnableLog)
				Debug.Log(message);
		}

		public static void LogWarning(object message)
		{
			if (IsEnableLog)
				Debug.LogWarning(message);
		}

		public static void LogError(object message)
		{
			Debug.LogError(message);
		}
	}
}
