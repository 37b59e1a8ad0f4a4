/*
 * Links the game to the 360 plugin through one SdkHandler subclass. For login, Plugin360 Login
 * leads to OnReceToken with a token. That token is used in a web request for the user's id and
 * name, which are passed to ExcuteSetUserUidAndDisName. For payment, player and server fields are
 * first posted to the game server. The reply text, the scaled price and a callback URL then go to
 * the plugin's pay, and its result code returns through OnPayCallBack as a prompt. Init is given
 * this GameObject's name.
 */
using UnityEngine;
using System.Collections;
using System;
using LitJson;
using Debuger;

public class SdkHandler_Qihu360:SdkHandler
{

    /// <summary>
    /// Cached instance shared by every IR call.
    /// </summary>
    static SdkHandler_Qihu360 ir;

    string notifyURI = "http://" + NetworkNomarl.createRolePath + "/php/360/php/pay_callback.php";
    string getOrderIDUrl = "http://" + NetworkNomarl.createRolePath + "/php/360/reqOrderID.php";

    string getQihooUserInfoUrl = "http://" + NetworkNomarl.createRolePath + "/php/360/php/user.php?act=get_user&app_key={0}&token={1}";
    string appKey = "YOUR_360_APP_KEY";
    
    /// <summary>
    /// Returns the cached instance if there is one. Otherwise it searches the scene, and if none
    /// exists it creates a GameObject named SdkHandler_Qihu360 with this component and keeps it
    /// across scene loads.
    /// </summary>
    internal static SdkHandler_Qihu360 IR()
    {
        if (ir == null)
        {
            ir = FindObjectOfType(typeof(SdkHandler_Qihu360)) as SdkHandler_Qihu360;

            if (ir == null)
            {
                ir = new GameObject("SdkHandler_Qihu360").AddComponent<SdkHandler_Qihu360>();

                DontDestroyOnLoad(ir.gameObject);
            }
        }

        return ir;
    }
    
    public override void SdkSetParameters()
    {
        IsDisplayQQqun = true;
        IsVerificationUser = false;
        // Converts the current SDK type id to an int and back to text, so an enum value becomes
        // its number.
        SdkChannelTypeID = Convert.ToInt32(SdkExternalFacade.IR.CurrentSdkTypeID).ToString();
        PlatformName="360用户：";
    }
    
    public override void SdkInit()
    {

        Plugin360.instance.Init(gameObject.name);
    }

    public override void SdkLogin()
    {
        Plugin360.instance.Login();
    }
    
        
    public override void SdkLogout()
    {
        
    }
    
    public override void SdkSetUserUidAndDisName(string uID, string displayName)
    {
       ExcuteSetUserUidAndDisName(uID, displayName);
    }
    
    public override void SdkPay(string productID,  int price,int count,string proName)
    {
        string extraPayInfo = CreateExtraPayInfo(SdkChannelTypeID, "phoneSign", productID);

        // Price is multiplied by 100 and formatted with no decimals, so a price of 6 is sent as
        // "600".
        StartCoroutine(ExcetePay(extraPayInfo, productID, (price*100).ToString("F0"), proName));
    }
    

    IEnumerator GetUserFullInfo(string token)
    {
        // The app key fills {0} and the token fills {1} in the user info URL.
        string request = string.Format(getQihooUserInfoUrl, appKey, token);

        WWW www = new WWW(request);
        yield return    www ;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogWarning("GetUserFullInfo request failed: " + www.error);
            yield break;
        }

        JsonData userInfo = null;
        try
        {
            userInfo = JsonMapper.ToObject(www.text); 
        }
        catch (Exception e)
        {
            Debug.LogWarning("GetUserFullInfo parse failed: " + e.Message);
        }
        // The reply must be a JSON object with non-null id and name. If parsing fails, userInfo
        // stays null and the coroutine also stops here without setting the user.
        if (userInfo == null || !userInfo.IsObject
            || !((IDictionary)userInfo).Contains("id") || !((IDictionary)userInfo).Contains("name")
            || userInfo["id"] == null || userInfo["name"] == null)
        {
            Debug.LogWarning("GetUserFullInfo returned no user info");
            yield break;
        }
        SdkSetUserUidAndDisName(userInfo["id"].ToString(),userInfo["name"].ToString());
    }

 	IEnumerator ExcetePay(string extraInfo,string productID,string price,string proName)
    {
        WWWForm form=new WWWForm();
        form.AddField("serverID" ,PlayerPrefs.GetInt("DServerID"));
        form.AddField("roleID",PlayerDataCtrl.Instance.m_unRoleID);
        form.AddField("Account",PlayerDataCtrl.Instance.account);
         form.AddField("serviceid",productID);
        form.AddField("IMEI","imeitest");
        form.AddField("IP","iptest");
        form.AddField("MAC","mactest");
        
        WWW www = new WWW(getOrderIDUrl, form);
        
        yield return www;
        // Only a null error counts as success. The unchanged reply text is passed to pay between
        // the platform user uid and notifyURI.
        if (www.error == null)
        {
            Plugin360.instance.pay(price, proName, productID, PlayerDataCtrl.Instance.m_strName, PlayerDataCtrl.Instance.m_unRoleID.ToString(), PlayerPrefs.GetInt("DServerID").ToString(), SdkTpUserDataHandler.IR.TpPlatformUID, www.text, notifyURI,extraInfo);
        }
        else
        {
            // On request failure, prompt 1956 is shown and pay is never called.
            MelreriaTools.ShowPw(1956);//购买失败：请求服务器失败 
        }
    }
    
    
    public void OnReceToken(string token)
    {
        StartCoroutine(GetUserFullInfo(token));
    }

    public void OnReceQuit(string data)
    {
    }

    public void OnPayCallBack(string stateCode)
    {
        // stateCode is parsed again in every branch, so a non-numeric code throws on the first
        // parse. Code 1 and any unmatched code both show prompt 1905.
        if (int.Parse(stateCode) == 0)
        {
            MelreriaTools.ShowPw(1949);
        }
        else if(int.Parse(stateCode) == -1)
        { 
            MelreriaTools.ShowPw(1955);
        }
        else if (int.Parse(stateCode) == 1)
        {
            MelreriaTools.ShowPw(1905);
        }
        else if (int.Parse(stateCode) == -2)
        {
            MelreriaTools.ShowPw(1954);//支付参数错误
        }
        else if (int.Parse(stateCode) == 4010201)
        {
            MelreriaTools.ShowPw(1953);//签名错误
        }
        else
        {
            MelreriaTools.ShowPw(1905);
        }
    }
    
    
    public override void SdkQuit()
    {
        
    }
    
    public override void SdkSubmitDataToTp()
    {

       
    }
    
}
