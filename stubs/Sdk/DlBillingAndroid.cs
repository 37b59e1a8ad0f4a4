// Stand-in for the Downjoy billing SDK bridge: calls are logged; no login succeeds, no payment is made, no callback comes.
using UnityEngine;

/// <summary>
/// Each method writes one Debug.Log line naming itself and at most a few of its arguments; the rest
/// are ignored.
/// </summary>
public class DlBillingAndroid
{
	public static DlBillingAndroid Instance = new DlBillingAndroid();

	public void InitDownjoy(string callbackObjectName, string merchantId, string appId, string serverSeqNum, string appKey)
	{
		Debug.Log("DlBillingAndroid.InitDownjoy(" + callbackObjectName + "): no SDK here");
	}

	public void doLogin(string onSuccess, string onFail, string onSystemFail)
	{
		Debug.Log("DlBillingAndroid.doLogin: no SDK here, " + onSuccess + " is never called");
	}

	public void doLogout(string onSuccess, string onFail, string onSystemFail)
	{
		Debug.Log("DlBillingAndroid.doLogout: no SDK here");
	}

	public void doPaymentDialogMin(string onSuccess, string onFail, string onSystemFail, string price, string productName, string extraInfo)
	{
		Debug.Log("DlBillingAndroid.doPaymentDialogMin(" + productName + ", " + price + "): no SDK here, nothing paid");
	}

	public void showFloatingButtonForU3d()
	{
		Debug.Log("DlBillingAndroid.showFloatingButtonForU3d: no SDK here");
	}
}
