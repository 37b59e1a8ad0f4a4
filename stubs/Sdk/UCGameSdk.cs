// Stand-in for the UC game SDK bridge: calls are logged; no login succeeds, no payment is made, no callback comes.
using UnityEngine;

/// <summary>
/// Each method hands a short description of the call to Log, which writes one Debug.Log line;
/// nothing else happens.
/// </summary>
public static class UCGameSdk
{
	public static void setLogLevel(int level) { Log("setLogLevel(" + level + ")"); }

	public static void setOrientation(int orientation) { Log("setOrientation(" + orientation + ")"); }

	public static void setLoginUISwitch(int loginUISwitch) { Log("setLoginUISwitch(" + loginUISwitch + ")"); }

	public static void initSDK(bool debugMode, int logLevel, int cpId, int gameId, int serverId, string serverName,
		bool enablePayHistory, bool enableLogout)
	{
		Log("initSDK(" + cpId + ", " + gameId + ", " + serverId + ")");
	}

	public static void login(bool enableGameAccount, string gameAccountTitle) { Log("login"); }

	public static void logout() { Log("logout"); }

	public static void pay(bool allowContinuousPay, float amount, int serverId, string roleId, string roleName,
		string grade, string customInfo, string notifyUrl)
	{
		Log("pay(" + amount + "): nothing paid");
	}

	public static void exitSDK() { Log("exitSDK"); }

	public static void submitExtendData(string type, string data) { Log("submitExtendData(" + type + ", " + data + ")"); }

	static void Log(string call)
	{
		Debug.Log("UCGameSdk." + call + ": no SDK here");
	}
}
