using UnityEngine;

/// <summary>
/// Award row after the daily tasks: the player's integral against the integral of the next
/// award (a DailyAwardTemplate key) and that award's gold and items.
/// </summary>
public class Item_DailyAward : MonoBehaviour
{
    /// <summary>
    /// Three gift slots: gold (icon 8001), itemID1 and itemID2.
    /// </summary>
    public GameObject[] m_bgs = new GameObject[3];
    public ActiRewardItemIcon[] m_bgIcons = new ActiRewardItemIcon[3];
    public UIButton m_getBtn;
    public GameObject m_getBtnObj;
    public GameObject m_getedPic;
    public TextMesh m_integral;
    public UIProgressBar m_bar;

    public GameObject m_picNormal;
    public GameObject m_picGray;

    UI_Activity m_activity;
    uint m_awardIntegral;

    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetTaskAwardRelt>(CMsg_GTC_GetTaskAwardReltCallBack);

        (m_getBtn as AutoSpriteControlBase).SetValueChangedDelegate((io) =>
        {
            CMsg_CTG_GetTaskAwardReq req = new CMsg_CTG_GetTaskAwardReq();
            req.m_uIntegral = m_awardIntegral;
            NetworkMaster.Instance.SendMsg(req);
            m_getBtn.controlIsEnabled = false;
        });
    }

    void CMsg_GTC_GetTaskAwardReltCallBack(string peerID, CMsg_GTC_GetTaskAwardRelt message)
    {
        if (message.m_uState == 1)
        {
            MelreriaTools.ShowPw(578);
            m_getBtnObj.SetActive(false);
            m_getedPic.SetActive(true);
            if (m_activity.DailySign > 0)
            {
                m_activity.DailySign--;
            }
        }
        else
        {
            MelreriaTools.ShowPw(579);
            m_getBtn.controlIsEnabled = true;
        }
    }

    /// <summary>
    /// integral: the award's integral; state 0: not reached, 1: can be claimed, 2: claimed;
    /// curIntegral: the integral the task rows just added up. The page's sum is reset here so the
    /// next refresh of the list counts from zero.
    /// </summary>
    public void SetData(uint integral, byte state, uint curIntegral, UI_Activity activity)
    {
        m_activity = activity;
        m_awardIntegral = integral;
        activity.myRecordCurIntegral = 0;

        bool geted = state == 2;
        bool will = state == 0;
        m_getBtnObj.SetActive(!geted);
        m_getedPic.SetActive(geted);
        m_getBtn.controlIsEnabled = !will;
        m_picNormal.SetActive(!will);
        m_picGray.SetActive(will);

        m_integral.text = System.Math.Min(curIntegral, integral) + "/" + integral;
        m_bar.Value = integral > 0 ? Mathf.Clamp01((float)curIntegral / integral) : 1f;

        DailyAwardTemplate award = DataManager.GetDailyAward(integral);
        uint[] ids = { 8001, award == null ? 0 : award.itemID1, award == null ? 0 : award.itemID2 };
        uint[] nums = { award == null ? 0 : award.gold, award == null ? 0 : award.num1, award == null ? 0 : award.num2 };
        for (int i = 0; i < m_bgs.Length; i++)
        {
            bool show = nums[i] > 0 && ids[i] > 0;
            m_bgs[i].SetActive(show);
            if (show)
            {
                m_bgIcons[i].SetItemIcon((int)ids[i], (int)nums[i]);
            }
        }
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetTaskAwardRelt>(CMsg_GTC_GetTaskAwardReltCallBack);
    }
}
