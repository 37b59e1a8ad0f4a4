/*
 * Displays one level-up gift row. SetData resets the row, turns the server state into the claimed
 * and not-yet-reached flags, and builds the title with a progress count. It also fills up to three
 * reward slots from the gift template. Start wires the claim button to a type-3 award request and
 * calls RefreshInfo, which is the only place those flags reach the button and pictures.
 */
using UnityEngine;

/// <summary>
/// 升级等级礼包
/// </summary>
public class Item_UpLevel : MonoBehaviour
{

    public GameObject m_bg1;
    public GameObject m_bg2;
    public GameObject m_bg3;
    public UIButton m_getBtn;
    public GameObject m_getBtnObj;
    public GameObject m_getedPic;
    public TextMesh m_name;
    public ActiRewardItemIcon m_bg1Icon;
    public ActiRewardItemIcon m_bg2Icon;
    public ActiRewardItemIcon m_bg3Icon;

    public GameObject m_picNormal;
    public GameObject m_picGray;

    uint m_id;
    bool m_bGeted;
    bool m_bWill;

	void Start ()
	{
		 (m_getBtn as AutoSpriteControlBase).SetValueChangedDelegate ((io) => 
		{
			CMsg_CTG_GetAwardReq req = new CMsg_CTG_GetAwardReq ();
			req.m_unID = m_id;
			req.m_uType = 3;
			NetworkMaster.Instance.SendMsg (req);
			m_getBtnObj.SetActive (false);
			m_getedPic.SetActive (true);
		}
		);


		RefreshInfo ();
	}


    void Init()
    {
        m_name.text = string.Empty;
        m_bg1.SetActive(false);
        m_bg2.SetActive(false);
        m_bg3.SetActive(false);
        m_getBtnObj.SetActive(false);
        m_getedPic.SetActive(false);
        m_picNormal.SetActive(false);
        m_picGray.SetActive(false);
        m_getBtn.controlIsEnabled = false;
    }


    /// <summary>
    /// The two flags work independently: m_bGeted picks the button or the claimed picture, and
    /// m_bWill picks the disabled grey look or the enabled normal look.
    /// </summary>
    void RefreshInfo()
    {
		if (m_bGeted)
		{
			m_getBtnObj.SetActive(false);
			m_getedPic.SetActive (true);
		}
		else
		{
			m_getBtnObj.SetActive(true);
			m_getedPic.SetActive(false);
		}

		if (m_bWill)
		{
			m_getBtn.controlIsEnabled = false;
			m_picNormal.SetActive (false);
			m_picGray.SetActive (true);
		}
		else
		{
			m_getBtn.controlIsEnabled = true;
			m_picNormal.SetActive (true);
			m_picGray.SetActive (false);
		}
    }


    public void SetData(SLevelInfo info,int curLevel)
    {

        Init();

        m_id = info.m_unLevelID;
        string curLevelText = string.Empty;
        // State 0 shows the player's level against the gift level, e.g. level 12 on the level-15
        // gift gives "(12/15)"; states 1 and 2 show "(15/15)". Any other state leaves the progress
        // empty.
        if (info.m_unState == 0)
        {
            m_bWill = true;
            m_bGeted = false;
            curLevelText = curLevel.ToString();
        }

        else if (info.m_unState == 1)
        {
            m_bWill = false;
            m_bGeted = false;
            curLevelText = m_id.ToString();
        }

        else if (info.m_unState == 2)
        {
            m_bGeted = true;
            m_bWill = false;
            curLevelText = m_id.ToString();
        }
        string[] arrayIndex = new string[1];
        arrayIndex[0] = m_id.ToString();
        m_name.text = TextManager.Instance.GetString(75, arrayIndex, 1) +
            "(" + curLevelText + "/" + m_id + ")";

        // The id is cast to byte for the lookup, so ids above 255 wrap.
        LevelupTemplate tplt = DataManager.GetLevelupTplt((byte)m_id);
        SetGift(DataManager.GetGiftAwardTplt(tplt.giftID));
    }

    void SetGift(GiftAwardTemplate gift)
    {

        // Slot 1 shows the gift's gold amount under a fixed item icon id; slots 2 and 3 show item
        // id and count; a zero value hides the slot.
        if (gift.gold > 0)
        {
            m_bg1.SetActive(true);
            m_bg1Icon.SetItemIcon(8001, (int)gift.gold);
        }
        else
        {
            m_bg1.SetActive(false);
        }

        if (gift.ItemID2 > 0)
        {
            m_bg2.SetActive(true);
            m_bg2Icon.SetItemIcon((int)gift.ItemID2,(int)gift.Num2);
        }
        else
        {
            m_bg2.SetActive(false);
        }

        if(gift.ItemID3 > 0)
        {
            m_bg3.SetActive(true);
            m_bg3Icon.SetItemIcon((int)gift.ItemID3,(int)gift.Num3);
        }
        else
        {
            m_bg3.SetActive(false);
        }
    }

    void Update()
    {
        
    }
}
