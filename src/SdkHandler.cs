/*
 * Base for channel handlers. Subclasses set their channel flags in SdkSetParameters and wrap their
 * SDK's calls. The shared helpers here store the channel user in SdkTpUserDataHandler, build the
 * pipe-joined extra payment string, and return the game to the login state on logout.
 */
using Debuger;
using UnityEngine;

public abstract class SdkHandler : MonoBehaviour
{
    public bool IsDisplayQQqun=true;
    
    public bool IsVerificationUser = false;//是否验证用户
    
    public string VeriTpUrlFolderStr=string.Empty;
    
    public bool IsExcuteSdkQuit = false;
    
    public string SdkChannelTypeID=string.Empty;
    
    public string PlatformName=string.Empty;
    
    
    public abstract void SdkInit();
    
    public abstract void SdkSetParameters();
    
    public abstract void SdkLogin();
    
    public abstract void SdkPay(string productID, int price,int count, string proName);
    
    public abstract void SdkLogout();
    
    public abstract void SdkQuit();
    
    public abstract void SdkSubmitDataToTp();
    
    public abstract void SdkSetUserUidAndDisName(string uID, string displayName);

    
    //setSdkTypeID
    public SdkHandler()
    {      
        // Runs the subclass override while the object is constructed, so the channel fields above
        // already hold that channel's values when other code first reads them.
        SdkSetParameters();
    }
    
    /// <summary>
    /// 父类实现设置第三方账户数据
    /// </summary>
    /// <param name="uID">UI.</param>
    /// <param name="displayName">Display name.</param>
    public virtual void ExcuteSetUserUidAndDisName(string uID, string displayName)
    {
        SdkTpUserDataHandler.IR.SetUidAndDispName(uID, displayName);    
    }
    
    /// <summary>
    /// 创建额外支付信息
    /// </summary>
    /// <returns>The extra pay info.</returns>
    /// <param name="channelID">支付渠道标记</param>
    /// <param name="payCode">商品支付代码</param>
    /// <param name="phoneSign">手机标识</param>
    
    public virtual string CreateExtraPayInfo(string channelID, string phoneSign, string payCode)
    {
        // Joins six fields with '|': role id, saved server id (0 when no DServerID was saved),
        // channel id, phone sign, account and pay code. For example, role 1001, server 3 and
        // channel 2 give "1001|3|2|phoneSign|acct|P01".
        string extraPayInfo = string.Format("{0}|{1}|{2}|{3}|{4}|{5}",
            PlayerDataCtrl.Instance.m_unRoleID,PlayerPrefs.GetInt("DServerID"),channelID,phoneSign,PlayerDataCtrl.Instance.account,payCode);
        return extraPayInfo;
    }
    
    
    public virtual void ExcuteLogout()
    {
        SdkTpUserDataHandler.IR.TpPlatformUID = string.Empty;
        
        // Outside the login state the player is sent back: "LoadingTo1" is loaded, the state
        // machine enters the login state, the game server connection is closed and the
        // socket-error flag is cleared; on the login screen only the uid is cleared.
        if (GameMaster.Instance.currentState != GameMaster.CurState.Login)
        {
            NetworkShowCtrl.instance.InitPlane();
            Application.LoadLevel("LoadingTo1");
            GameMaster.Instance.GetFSM().ChangeState(Game_LoginState.Instance());
            NetworkManager.GetInstanceGS().DisConnect();
            NetworkMaster.Instance.isSocketError = false;
        }
        
        Debuger.Deb.Log("====>> SdkHandler Logout Success!!");
    }
}
