/*
 * Acts as a persistent singleton bridge for a platform SDK whose login, logout and pay handlers
 * each take one string message and update player or game state. OnLogin splits the message into
 * the platform uid and token and publishes the uid to SdkTpUserDataHandler. OnLogout clears that
 * uid and, outside the login state, returns the session to the login flow. OnPay maps result codes
 * to prompts, and ExcuteXyPay gathers account, server and the device's IPv4 address through GetIP.
 */
using UnityEngine;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.Security;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
/// <summary>
/// 苹果厅平台句柄
/// </summary>
public class AppleXyPlatformHandler : MonoBehaviour
{
    //================== Begin Xy =========================//
    private static AppleXyPlatformHandler _instance;
    private string uid=string.Empty;
    private string token=string.Empty;
	public string appid="YOUR_XY_APP_ID";
	private static  Dictionary<string,int> lf;

    /// <summary>
    /// Uses the same lookup order as the other singletons: the cached instance, then a scene
    /// object, then a newly created persistent GameObject.
    /// </summary>
    public static AppleXyPlatformHandler Instance()
    {
        if (_instance == null)
        {
            _instance = FindObjectOfType(typeof(AppleXyPlatformHandler)) as AppleXyPlatformHandler;
            if (_instance == null)
            {
                var go = new GameObject("AppleXyPlatformHandler");
                _instance = go.AddComponent<AppleXyPlatformHandler>();
                DontDestroyOnLoad(_instance.gameObject);
            }
        }
        return _instance;
    }

    public string Uid
    {
        get
        {
            return uid;
        }
        set
        {
            this.uid = value;
        }
    }

    public string Token
    {
        get
        {
            return token;
        }
        set
        {
            this.token = value;
        }
    }

	public void ExcuteXyUserLogin()
	{

	}

    public void ExcuteXyInit()
    {
        Debuger.Deb.Log("====>> 执行 Xy平台SDK 初始化");
    }

	public void ExcuteXyPay(string amout,string paycode)
    {
		// The server id comes from the "DServerID" player preference, which reads 0 when the key
		// was never stored.
		print(string.Format("====>> account:{0},ServerID:{1},amout:{2}",PlayerDataCtrl.Instance.account,PlayerPrefs.GetInt("DServerID"),amout));
		// Fields are joined with '|' in this order: role id, server id, the constant 2, local IP,
		// account, pay code.
		string str=string.Format("{0}|{1}|{2}|{3}|{4}|{5}",PlayerDataCtrl.Instance.m_unRoleID, PlayerPrefs.GetInt("DServerID"), 2, GetIP(),PlayerDataCtrl.Instance.account,paycode);
    }

    /// <summary>
    /// Walks every adapter that supports IPv4 and overwrites tempip with each IPv4 unicast address
    /// it meets. The result is the last such address in enumeration order, or an empty string when
    /// there is none.
    /// </summary>
    private string GetIP()
    {
        string tempip = string.Empty;
        NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
        foreach (NetworkInterface netInterface in adapters)
        {
            if (netInterface.Supports(NetworkInterfaceComponent.IPv4))
            {
                UnicastIPAddressInformationCollection UnicastIPInfoCol = netInterface.GetIPProperties().UnicastAddresses;
                if (UnicastIPInfoCol.Count > 0)
                {
                    foreach (UnicastIPAddressInformation UnicatIPInfo in UnicastIPInfoCol)
                    {
                        if (UnicatIPInfo.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            tempip = UnicatIPInfo.Address + string.Empty;
                        }
                    }
                }
            }
        }
        print("====>> MyIP:" + tempip);
        return tempip;
    }

    private void OnLogin(string msg)
    {
        // The message must have the form "uid|token"; without a '|', reading info[1] throws.
        string[] info = msg.Split('|');

        string _uid = info[0];
        string _token = info[1];
        Token = _token;
        Uid = _uid;
		SdkTpUserDataHandler.IR.TpPlatformUID=Uid;
        Debuger.Deb.Log(string.Format("====>> 已获得平台的UID：{0}", _uid));
    }
    //登出
    private void OnLogout(string msg)
    {
        SdkTpUserDataHandler.IR.TpPlatformUID = string.Empty;
        // Only a session already past the login screen is reset; in the login state just the uid
        // is cleared.
        if (GameMaster.Instance.currentState != GameMaster.CurState.Login)
        {
            NetworkShowCtrl.instance.InitPlane();
            Application.LoadLevel("LoadingTo1");
            GameMaster.Instance.GetFSM().ChangeState(Game_LoginState.Instance());
            NetworkManager.GetInstanceGS().DisConnect();
            NetworkMaster.Instance.isSocketError = false;
        }
        //logout back to login scene
        MonoBehaviour.print("====>> Logout Success!!");
    }


    private void OnPay(string msg)
    {
        MonoBehaviour.print("====>> Pay Result:" + msg);
        // Codes are compared as strings, and any value other than those listed shows nothing.
        switch (msg)
        {
            case "1":
                MelreriaTools.ShowPw(1903);
				break;
            case "2":
                MelreriaTools.ShowPw(1904);
				break;
            case "3":
                MelreriaTools.ShowPw(1905);
				break;
            case "4":
                MelreriaTools.ShowPw(1906);
				break;
            case "5":
                MelreriaTools.ShowPw(1907);
				break;
            case "8":
                MelreriaTools.ShowPw(1908);
				break;
            case "9":
                MelreriaTools.ShowPw(1909);
				break;
            default:
                break;
        }
    }
    //================== End Xy =========================//
        


    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
