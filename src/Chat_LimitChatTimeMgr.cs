/*
 * Shows the remaining chat-limit time as a countdown that updates each second. Start takes the end
 * time from PlayerDataCtrl.limitChatTime and asks the server for its time. When the reply arrives,
 * ShowLimitChatTime repeats every second: it prints endTime minus the server time and then lowers
 * endTime by one, so the server is asked only once. The window closes through its OK button or
 * through DestroyLimitChatWin, which Start hands to PlayerDataCtrl.
 */
using UnityEngine;

public class Chat_LimitChatTimeMgr : MonoBehaviour
{
    public UIButton btnOk;
    public TextMesh tmLimitChatTime;
    private uint endTime;
    private uint serverTime;
    // Use this for initialization
    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallBack));
        endTime = PlayerDataCtrl.Instance.limitChatTime;
        RequestServerTime();
        btnOk.SetValueChangedDelegate(BtnOKClick);
        PlayerDataCtrl.Instance.DelDestroyLimitChatWin = DestroyLimitChatWin;
        
    }
    void Update()
    {

    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt>(CMsg_GTC_ServersTimeReltCallBack));
    }

    public void DestroyLimitChatWin()
    {
		MelreriaTools.ShowPw(1884);
        Destroy(this.gameObject);
    }

    void BtnOKClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        Destroy(this.gameObject);
    }


    /// <summary>
    /// 向服务器请求服务器时间
    /// </summary>
    void RequestServerTime()
    {
        CMsg_CTG_ServersTimeReq msg = new CMsg_CTG_ServersTimeReq();
        NetworkMaster.Instance.SendMsg(msg);
    }

    public void ShowLimitChatTime()
    {
        tmLimitChatTime.text = ConvertTime(endTime, serverTime);
        endTime--;
    }

    /// <summary>
    /// The subtraction is unsigned, so an end time earlier than the server time wraps around, casts
    /// to a negative int and is clamped to 0. An input of 90061 seconds gives 01天:01:01:01.
    /// </summary>
    string ConvertTime(uint endTime, uint serTime)
    {
        int second = (int)(endTime - serTime);
        if (second < 0)
        {
            second = 0;
        }
        //时间
        int s = (second % 86400) % 60;//秒
        int m = (second % 3600) / 60;//分
        int h = (second % 86400) / 3600;//时
        int d = second / 86400;//天
        return d.ToString("D2") + "天:" + h.ToString("D2") + ":" + m.ToString("D2") + ":" + s.ToString("D2");
    }

    private void CMsg_GTC_ServersTimeReltCallBack(string peerID, CMsg_GTC_ServersTimeRelt message)
    {
        serverTime = message.m_unServersTime;
        // Cancelling first stops a second reply from adding another repeating call, which would
        // make the countdown tick twice per second.
        if (IsInvoking("ShowLimitChatTime"))
        {
            CancelInvoke("ShowLimitChatTime");
        }
        InvokeRepeating("ShowLimitChatTime", 0, 1);
		Debuger.Deb.Log("服务器时间已返回！！！！！！！！" + message.m_unServersTime);
    }
}
