// Stand-in for the Qihu 360 SDK bridge: calls are logged; no login succeeds. A payment is answered unpaid: the object named
// at Init gets OnPayCallBack with PayResult ("1", failed) unless a test sets another code; no payment is ever made.
using UnityEngine;

public class Plugin360
{
	public static Plugin360 instance = new Plugin360();

	// The state code a payment is answered with (the SDK's: 0 paid, -1 cancelled, 1 failed). Only a test sets another.
	public static string PayResult = "1";

	string callbackObject;

	public void Init(string callbackObjectName)
	{
		callbackObject = callbackObjectName;
		Debug.Log("Plugin360.Init(" + callbackObjectName + "): no SDK here");
	}

	public void Login()
	{
		Debug.Log("Plugin360.Login: no SDK here");
	}

	public void pay(string price, string productName, string productID, string roleName, string roleID, string serverID,
		string userID, string orderID, string notifyURI, string extraInfo)
	{
		Debug.Log("Plugin360.pay(" + productID + ", " + price + ", order " + orderID + "): no SDK here, nothing paid");
		GameObject target = callbackObject == null ? null : GameObject.Find(callbackObject);
		if (target != null)
			target.SendMessage("OnPayCallBack", PayResult);
	}
}
