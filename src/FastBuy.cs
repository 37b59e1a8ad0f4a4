/*
 * Confirms a quick purchase. SetData fills in the two counts, computes the crystal cost and
 * rearranges the two item slots. The Buy button sends a quick-buy request built from the fields
 * SetData stored, so SetData has to run before Buy is clicked. The reply handler registered in
 * Awake closes the page only when the server answers Ok. Close and Cancel shut the page without
 * sending anything, passing either this object or null to CloseBox depending on canDestroy.
 */
using UnityEngine;

public class FastBuy : MWGUIPageMobile
{
    public UIButton m_btnBuy;
    public UIButton m_btnCancel;
    public UIButton m_btnClose;
    public TextChangeLine m_des;   
    public GameObject m_obj1=null;
    public GameObject m_obj2=null;

    public TextMesh m_itemCount1;
    public TextMesh m_itemCount2;
    public TextMesh m_needShuiJing;
    public Transform posLeft;
    public Transform posRight;
    public Transform posMiddle;

    GameObject m_gamobjectTem;
    int m_itemID1;
    int m_itemCnt1, m_itemCnt2;

    //当为TRUE时，点击空白处关闭界面
    public bool canDestroy = true;

    int m_ShuiJing;
    #region override MW methods

    protected override void Awake()
    {
        base.Awake();
        // Eight leading spaces are prepended to the localized text, so the first line of the
        // description starts indented before line changing is applied.
        m_des.originalWord = "        " + TextManager.Instance.GetString(25);
        m_des.isChangeLine = true;

        // Paired with the unregister in OnDestroy, so replies are handled only while this page
        // exists.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_QuickBuyRelt>(CMsg_GTC_QuickBuyReltCallBack);
    }
    private void CMsg_GTC_QuickBuyReltCallBack(string peerId, CMsg_GTC_QuickBuyRelt message)
    {
        // Result codes other than the three tested here are ignored, and only Ok closes the page,
        // so after a failure the page stays open for another try.
        if (message.m_uResult == (int)EQuickBuyResult.EQuickBuyResult_Ok)
        {
            // 快捷购买成功后水晶信息会变化则刷新右侧界面
            PlayerDataCtrl.Instance.isNeedReflushRightInfo = true;
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(533), true);
            gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
        }
        else if (message.m_uResult == (int)EQuickBuyResult.EQuickBuyResult_Failed)
        {
            Debuger.Deb.LogWarning("Skill: GTC_QuickBuyRelt_Failed!");
        }
        else if (message.m_uResult == (int)EQuickBuyResult.EQuickBuyResult_WrongCostDiamonds)
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(9), true);
        }
    }

    public void SetData(int itemID1, int oneCost1, int  itemCount1, int itemCount2)
    {
        m_itemID1 = itemID1;
        m_itemCount1.text = itemCount1.ToString();
        m_itemCount2.text = itemCount2.ToString();

        m_itemCnt1 = itemCount1;
        m_itemCnt2 = itemCount2;

        // Only itemCount2 is divided by Parameter9, and then the whole sum is rounded up. Example:
        // oneCost1 5, itemCount1 3, itemCount2 250 and Parameter9 100 give 15 + 2.5 = 17.5, which
        // is shown as 18.
        m_ShuiJing = Mathf.CeilToInt(oneCost1 * itemCount1 + itemCount2 /(float)( PlayerDataCtrl.Instance.parameterTemplate.Parameter9));

        m_needShuiJing.text = m_ShuiJing.ToString();
        // When one count is zero, its slot is hidden and the other slot is moved to the middle
        // anchor. If both counts are zero, only this branch runs; if neither is zero, both slots
        // keep their places.
        if (itemCount1 == 0)
        {
            m_obj1.SetActive(false);

            m_obj2.transform.parent = posMiddle;
            m_obj2.transform.localPosition = Vector3.zero;
            m_obj2.transform.localScale = Vector3.one;
        }
        else if (itemCount2 == 0)
        {
            m_obj2.SetActive(false);

            m_obj1.transform.parent = posMiddle;
            m_obj1.transform.localPosition = Vector3.zero;
            m_obj1.transform.localScale = Vector3.one;
        }
    }

    protected override void Start()
    {

        base.Start();


        m_btnBuy.SetValueChangedDelegate(
            delegate(IUIObject io)
            {
                CMsg_CTG_QuickBuyReq msg = new CMsg_CTG_QuickBuyReq();
                // The second count goes out in the gold field, and the page stays open until the
                // reply arrives.
                msg.m_unItemId = (uint)m_itemID1;
                msg.m_unItemNum = (uint)m_itemCnt1;
                msg.m_unGold = (uint)m_itemCnt2;
                NetworkMaster.Instance.SendMsg(msg);
            }
            );

        m_btnClose.SetValueChangedDelegate(
            delegate(IUIObject io)
            {
                if (canDestroy)
                {
                    gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
                }
                else
                {
                    gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
                }
            }
            );

        m_btnCancel.SetValueChangedDelegate(
            delegate(IUIObject io)
            {
                if (canDestroy)
                {
                    gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
                }
                else
                {
                    gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
                }
            }
            );
    }

    protected override void Update()
    {
        base.Update();

    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_QuickBuyRelt>(CMsg_GTC_QuickBuyReltCallBack);
    }


    #endregion
}
