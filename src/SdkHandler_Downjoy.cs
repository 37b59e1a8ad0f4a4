/*
 * Channel handler that drives DlBillingAndroid. Login, logout and pay pass the names of the
 * private callback methods below as strings, and results arrive in those methods. A successful
 * login stores the member id, user name and token, then queues app_id, mid and token as
 * verification fields, which IsVerificationUser switches on for this channel.
 */
using UnityEngine;
using Debuger;
using System;

public class SdkHandler_Downjoy:SdkHandler {
    string MemberID = string.Empty;
    string UserName = string.Empty;
    string Nickname = string.Empty;
    string Token = string.Empty;
    
    static SdkHandler_Downjoy ir;
    
    string merchantId = "YOUR_MERCHANT_ID";
    string appId = "YOUR_APP_ID";
    string serverSeqNum = "1"; //测试服务器序列号
    string appKey = "YOUR_APP_KEY";
    string sigPd = "YOUR_SIGN_PASSWORD";//签名密码 

    /// <summary>
    /// Reuses an instance already in the scene and only creates a persistent GameObject when none
    /// exists.
    /// </summary>
    internal static SdkHandler_Downjoy IR()
    {
        if (ir == null) {
            ir = FindObjectOfType(typeof(SdkHandler_Downjoy)) as SdkHandler_Downjoy;

            if (ir == null) {
                ir = new GameObject("SdkHandler_Downjoy").AddComponent<SdkHandler_Downjoy>();

                DontDestroyOnLoad(ir.gameObject);
            }
        }

        return ir;
    }
    
    
    public override void SdkSetParameters()
    {   
        IsVerificationUser = true;
        VeriTpUrlFolderStr="DangLe";
        SdkChannelTypeID = Convert.ToInt32(SdkExternalFacade.IR.CurrentSdkTypeID).ToString();
        PlatformName="当乐用户：";
    }
    
    
    public override void SdkInit()
    {
        
        // Passes this class's type name together with the credentials. The callback names used in
        // the calls below are plain strings, so they must keep matching the method names.
        DlBillingAndroid.Instance.InitDownjoy(this.GetType().ToString(),merchantId,appId,serverSeqNum,appKey);
    }
    
    public override void SdkLogin()
    {
        DlBillingAndroid.Instance.doLogin("OnLoginSuccessCallBack","OnLoginFailCallBack","OnLoginSystemFailCallBack");
    }
    
    public override void SdkLogout()
    {
        DlBillingAndroid.Instance.doLogout("OnLogoutSuccessCallBack","OnLogoutFailCallBack","OnLogoutSystemFailCallBack");
        // The game-side logout runs right after the request, without waiting for a logout
        // callback.
        ExcuteLogout();
    }
    
    public override void SdkPay(string productID, int price, int count,string proName)
    {
        string extraPayInfo = CreateExtraPayInfo(SdkChannelTypeID, "phoneSign", productID);
        
        // Appends the value from MelreriaTools.GetTimeSpan as a seventh pipe field after the six
        // from CreateExtraPayInfo.
        extraPayInfo=extraPayInfo + "|" + MelreriaTools.GetTimeSpan(); 
        
        // count is not used; only the price as text, the product name and the extra info are
        // passed.
        DlBillingAndroid.Instance.doPaymentDialogMin("OnPaySuccessCallBack","OnPayFailCallBack","OnPaySystemFailCallBack",price.ToString(),proName,extraPayInfo);
    }

    public override void SdkSetUserUidAndDisName(string uID, string displayName)
    {
        ExcuteSetUserUidAndDisName(uID, displayName);
    }
    
    void OnLogoutSuccessCallBack(string msg)//8161	注销成功：退出当前游戏账户。
    {
        MelreriaTools.ShowPw(1950);
    }
    
    void OnLogoutFailCallBack(string msg)//	8162	非法请求：被禁止访问。
    {
        MelreriaTools.ShowPw(1951);
    }
    
    void OnLogoutSystemFailCallBack(string msg)//	8163	注销过程中，数据异常造成的失败。
    {
        MelreriaTools.ShowPw(1952);
    }
    
    void OnPaySuccessCallBack(string msg)//购买成功
    {
        MelreriaTools.ShowPw(1949);
    }
    
    void OnPayFailCallBack(string msg)//购买失败 
    {
        MelreriaTools.ShowPw(1905);
    }
    
    void OnPaySystemFailCallBack(string msg)//购买超时,结果未知 
    {
        MelreriaTools.ShowPw(1908);
    }
    
    void OnLoginFailCallBack(string msg){//登陆失败
    }
    
    void OnLoginSystemFailCallBack(string msg){//系统登陆失败
    }
    
    //用户登陆成功 
    void OnLoginSuccessCallBack(string msg)
    {
        // Expects exactly four fields, "member|user|nick|token". Any other count stores nothing,
        // but the floating button is still shown.
        String [] str=msg.Split(new char[]{'|'});
        if(str.Length==4)
        {
            MemberID=str[0];
            UserName=str[1];
            Nickname=str[2];
            Token=str[3];
            SdkSetUserUidAndDisName(MemberID, UserName);
            
            // AddVeriFields clears the dictionary once it holds three entries, so a second login
            // replaces this set of three instead of adding duplicate keys.
            SdkTpUserDataHandler.IR.AddVeriFields("app_id", appId);
            SdkTpUserDataHandler.IR.AddVeriFields("mid", MemberID);
            SdkTpUserDataHandler.IR.AddVeriFields("token", Token);
        }
        DlBillingAndroid.Instance.showFloatingButtonForU3d();
    }

    public override void SdkQuit()
    {
    }

    public override void SdkSubmitDataToTp()
    {
    }
}
