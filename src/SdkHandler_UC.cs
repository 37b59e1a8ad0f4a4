/*
 * Channel handler for UCGameSdk. It initializes the SDK from UCConfig values, logs in, pays with
 * the role id, name and level plus the extra pay info, and logs out or exits through the SDK.
 * SdkSubmitDataToTp sends a loginGameRole JSON with role and zone data.
 */
using System;
using UnityEngine;
using Debuger;
using LitJson;


public class SdkHandler_UC : SdkHandler {

	static SdkHandler_UC ir;
	bool isInit = false;

    internal static SdkHandler_UC IR()
    {
        if (ir == null) {
            ir = FindObjectOfType(typeof(SdkHandler_UC)) as SdkHandler_UC;

            if (ir == null) {
                ir = new GameObject("SdkHandler_UC").AddComponent<SdkHandler_UC>();

                DontDestroyOnLoad(ir.gameObject);
            }
        }

        return ir;
    }
    
    void Start () {
	}

    void Update()
    {

	}
    
    /// <summary>
    /// ucsdk初始化
    /// </summary>
    public override void SdkInit()
    {
        Deb.Log(" UC SdkInit");
		UCGameSdk.setLogLevel(UCConfig.logLevel);
		// Orientation 0 is used at init; SdkPay switches to UCConfig.orientation before paying.
		UCGameSdk.setOrientation(0);
		UCGameSdk.setLoginUISwitch(UCConfig.loginUISwitch);
		UCGameSdk.initSDK(UCConfig.debugMode, UCConfig.logLevel, UCConfig.cpid, UCConfig.gameid, UCConfig.serverid, UCConfig.servername, UCConfig.enablePayHistory, UCConfig.enableLogout);
        isInit = true;
    }
    
    /// <summary>
    /// 初始化变量
    /// </summary>
    public override void SdkSetParameters()
    {
        //设置当前是否返回退出按钮
		IsExcuteSdkQuit = true;
		IsDisplayQQqun = false;
		IsVerificationUser = false;
		SdkChannelTypeID = Convert.ToInt32(SdkExternalFacade.IR.CurrentSdkTypeID).ToString();
        PlatformName="九游用户：";
    }
    
    public override void SdkLogin()
    {
        UCGameSdk.login(false, string.Empty);
    }
    
    public override void SdkPay(string productID,  int price,int count,string proName)
    {
       
        string extraPayInfo = CreateExtraPayInfo(SdkChannelTypeID, "phoneSign", productID);
        
        UCGameSdk.setOrientation(UCConfig.orientation);
        
        // The whole-unit price is passed as a float, so 6 becomes 6.0; count is not used.
        float price2 = Convert.ToSingle(price);
        
      UCGameSdk.pay(true, price2, UCConfig.serverid,
		                                                       PlayerDataCtrl.Instance.m_unRoleID.ToString(), //这个用来传roleid
		                                                       PlayerDataCtrl.Instance.m_strName,//rolename,
		                                                       PlayerDataCtrl.Instance.m_unLevel.ToString(),//rolelevel,
		                                                       extraPayInfo,//CooInfo
		                                                       String.Empty);
    }
    
    public override void SdkLogout()
    {
        UCGameSdk.logout();
        // The game-side logout follows the SDK logout call immediately.
        ExcuteLogout(); 
    }
    
    public override void SdkSetUserUidAndDisName(string uID, string displayName)
    {
		// Keeps only the first 28 characters; a uid shorter than 28 makes Substring throw
		// ArgumentOutOfRangeException.
		string id = uID.Substring(0, 28);
		ExcuteSetUserUidAndDisName(id, displayName);
    }
    
    /// <summary>
    /// 退出平台
    /// </summary>
    public override void SdkQuit()
    {
		UCGameSdk.exitSDK();
    }
    
    public override void SdkSubmitDataToTp()
    {
		JsonData jsonJsonData = new JsonData();

		jsonJsonData["roleId"] = PlayerDataCtrl.Instance.m_unRoleID;
		jsonJsonData["roleName"] = PlayerDataCtrl.Instance.m_strName;
		jsonJsonData["roleLevel"] = PlayerDataCtrl.Instance.m_unLevel;
		jsonJsonData["zoneId"] = PlayerPrefs.GetInt("DServerID").ToString();
		
        string err1 = PlayerPrefs.GetInt("DServerID").ToString();
		
		ServerListTemplate pTemplate = null;
        
		try
		{
			// Server ids below 1, including 0 when no DServerID was saved, are looked up as server
			// 1; an exception from the lookup is ignored.
			if (PlayerPrefs.GetInt("DServerID") < 1)
			{
				pTemplate = DataManager.GetServerList(1);
			}
			else
			{
				pTemplate = DataManager.GetServerList((uint)PlayerPrefs.GetInt("DServerID"));
			}
		}
		catch (Exception)
		{
		}
		
		// Without a server entry, the zone name stays the numeric server id string, such as "3".
		if (pTemplate != null)
		{
			err1 = pTemplate.name;
		}
        
		jsonJsonData["zoneName"] = err1;
		
		string sendStr = jsonJsonData.ToJson();
		// Sends JSON such as
		// {"roleId":1001,"roleName":"...","roleLevel":30,"zoneId":"3","zoneName":"..."} under the
		// loginGameRole key.
		UCGameSdk.submitExtendData("loginGameRole", sendStr);
    }
}
