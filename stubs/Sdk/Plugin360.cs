// Stand-in for the Qihu 360 SDK bridge: calls are logged; no login succeeds, no payment is made, no callback comes.
using UnityEngine;

public class Plugin360
{
	public static Plugin360 instance = new Plugin360();

	public void Init(string callbackObjectName)
	{
		Debug.Log("Plugin360.Init(" + callbackObjectName + "): no SDK here");
	}

	public void Login()
	{
		Debug.Log("Plugin360.Login: no SDK here");
	}

	public void pay(string price, string productName, string productID, string roleName, string roleID, string serverID,
		string userID, string orderID, string notifyURI, string extraInfo)
	{
		Debug.Log("Plugin360.pay(" + productID + ", " + price + "): no SDK here, nothing paid");
	}
}
