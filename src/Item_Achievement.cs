using UnityEngine;

/// <summary>
/// Achievement row of the activity page: title, description, the goal and the gift. Same layout and states as Item_UpLevel.
/// </summary>
public class Item_Achievement : MonoBehaviour
{
    /// <summary>
    /// Three gift slots: gold (icon 8001), then the gift's ItemID2 and ItemID3, as Item_login.
    /// </summary>
    public GameObject[] m_bgs = new GameObject[3];
    public ActiRewardItemIcon[] m_bgIcons = new ActiRewardItemIcon[3];
    public UIButton m_getBtn;
    public GameObject m_getBtnObj;
    public GameObject m_getedPic;
    public TextMesh m_name;
    public TextMesh m_des;
    public TextMesh m_progress;

    public GameObject m_picNormal;
    public GameObject m_picGray;

    uint m_id;

    /// <summary>
    /// The claim button sends the success type and switches to claimed without waiting for the
    /// reply; UI_Activity lowers the badges when the reply comes.
    /// </summary>
    void Start()
    {
        (m_getBtn as AutoSpriteControlBase).SetValueChangedDelegate((io) =>
        {
            CMsg_CTG_GetAwardReq req = new CMsg_CTG_GetAwardReq();
            req.m_unID = m_id;
            req.m_uType = (byte)TypeEnumGameActivity.RTEAT_SUCCESS;
            NetworkMaster.Instance.SendMsg(req);
            m_getBtnObj.SetActive(false);
            m_getedPic.SetActive(true);
        });
    }

    /// <summary>
    /// State 0: not reached yet (greyed), 1: can be claimed, 2: claimed. The goal shows as
    /// reached once the state is past 0.
    /// </summary>
    public void SetData(SSuccessInfo info)
    {
        m_id = info.m_unSucID;
        bool geted = info.m_unState == 2;
        bool will = info.m_unState == 0;
        m_getBtnObj.SetActive(!geted);
        m_getedPic.SetActive(geted);
        m_getBtn.controlIsEnabled = !will;
        m_picNormal.SetActive(!will);
        m_picGray.SetActive(will);

        SuccessTemplate tplt = DataManager.GetSuccessTplt(m_id);
        if (tplt == null)
        {
            gameObject.SetActive(false);
            return;
        }
        m_name.text = tplt.sucTitle;
        m_des.text = tplt.sucDescribe;
        m_progress.text = (will ? 0 : tplt.needNum) + "/" + tplt.needNum;
        SetGift(DataManager.GetGiftAwardTplt(tplt.giftID));
    }

    void SetGift(GiftAwardTemplate gift)
    {
        uint[] ids = { 8001, gift.ItemID2, gift.ItemID3 };
        uint[] nums = { gift.gold, gift.Num2, gift.Num3 };
        for (int i = 0; i < m_bgs.Length; i++)
        {
            // Slot 0 is shown when there is gold, the others when there is an item.
            bool show = i == 0 ? gift.gold > 0 : ids[i] > 0;
            m_bgs[i].SetActive(show);
            if (show)
            {
                m_bgIcons[i].SetItemIcon((int)ids[i], (int)nums[i]);
            }
        }
    }
}
