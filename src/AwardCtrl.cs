using System;
using UnityEngine;

/// <summary>
/// The "claim a gift" panel of the main menu: claims the timed gold (MainMenuCtrl handles the
/// reply and refreshes this) and shows when the next gold can be claimed.
/// </summary>
public class AwardCtrl : MonoBehaviour
{
    public TextMesh goldTime;
    public UIButton getGoldBtn;
    public UIButton closeBtn;

    void Start()
    {
        getGoldBtn.SetValueChangedDelegate(delegate(IUIObject obj) { NetworkMaster.Instance.SendMsg(new CMsg_CTG_BringGoldReq()); });
        closeBtn.SetValueChangedDelegate(delegate(IUIObject obj) { gameObject.SetActive(false); });
    }

    /// <summary>
    /// PlayerDataCtrl.m_unGoldTime is the server time (seconds since 1970) of the next claim, shown
    /// as local clock time; unknown (-1) shows nothing.
    /// </summary>
    public void ReflashTime()
    {
        int t = PlayerDataCtrl.Instance.m_unGoldTime;
        goldTime.text = t > 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(t).ToLocalTime().ToString("HH:mm:ss") : string.Empty;
    }
}
