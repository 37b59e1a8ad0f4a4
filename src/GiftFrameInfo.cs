/*
 * Shows the same four-gift list as GiftFrame for templates 7006 to 7009: Start fills names,
 * wrapped descriptions and owned counts once, then binds the buttons. A use button plays the click
 * sound, closes the page and spawns a GetReward popup with gift number 500, 501, 502 or 503 in
 * button order. Here the popup is instantiated directly at a fixed spot, and the close button
 * simply calls Close.
 */
using UnityEngine;

public class GiftFrameInfo : MWGUIPageMobile
{
    public UIButton m_btnClose;

    public UIButton m_giftUse1;
    public UIButton m_giftUse2;
    public UIButton m_giftUse3;
    public UIButton m_giftUse4;
        
    public TextMesh m_gift1text1;
    public TextChangeLine m_gift1text2;
    public TextMesh m_gift2text1;
    public TextChangeLine m_gift2text2;
    public TextMesh m_gift3text1;
    public TextChangeLine m_gift3text2;
    public TextMesh m_gift4text1;
    public TextChangeLine m_gift4text2;

    public TextMesh m_giftCount1;
    public TextMesh m_giftCount2;
    public TextMesh m_giftCount3;
    public TextMesh m_giftCount4;


    /// <summary>
    /// m_getRewardInfo holds only the most recently spawned copy of this prefab.
    /// </summary>
    public GetReward m_getRewardInfoPre;
    GetReward m_getRewardInfo;

    protected override void Awake()
    {
        base.Awake();
    }

    public void SetData()
    {

    }

    /// <summary>
    /// Instantiates the popup prefab, parents it to this page's parent at local position (90, 25,
    /// -10) and passes the gift number to GetReward.SetData.
    /// </summary>
    void Instatite(int curGift)
    {
        m_getRewardInfo = (GameObject.Instantiate(m_getRewardInfoPre)) as GetReward;
        m_getRewardInfo.transform.parent = this.transform.parent;
        m_getRewardInfo.transform.localPosition = new Vector3(90f, 25f, -10f);
        m_getRewardInfo.SetData(curGift);
    }

    /// <summary>
    /// Name and description text IDs come from the item templates and are resolved through
    /// TextManager; isChangeLine turns on wrapping for the descriptions.
    /// </summary>
    void SetTextVis()
    {
        m_gift1text1.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(7006).ItemName);
        m_gift1text2.originalWord = TextManager.Instance.GetString((int)DataManager.GetItemTplt(7006).ItemDecribe);
        m_gift1text2.isChangeLine = true;

        m_gift2text1.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(7007).ItemName);
        m_gift2text2.originalWord = TextManager.Instance.GetString((int)DataManager.GetItemTplt(7007).ItemDecribe);
        m_gift2text2.isChangeLine = true;

        m_gift3text1.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(7008).ItemName);
        m_gift3text2.originalWord = TextManager.Instance.GetString((int)DataManager.GetItemTplt(7008).ItemDecribe);
        m_gift3text2.isChangeLine = true;

        m_gift4text1.text = TextManager.Instance.GetString((int)DataManager.GetItemTplt(7009).ItemName);
        m_gift4text2.originalWord = TextManager.Instance.GetString((int)DataManager.GetItemTplt(7009).ItemDecribe);
        m_gift4text2.isChangeLine = true;

        // Counts reflect the inventory at the time Start runs.
        m_giftCount1.text = PlayerDataCtrl.Instance.GetItemCountByID(7006).ToString();
        m_giftCount2.text = PlayerDataCtrl.Instance.GetItemCountByID(7007).ToString();
        m_giftCount3.text = PlayerDataCtrl.Instance.GetItemCountByID(7008).ToString();
        m_giftCount4.text = PlayerDataCtrl.Instance.GetItemCountByID(7009).ToString();
    }

    protected override void Start()
    {
        base.Start();

        SetTextVis();

        // Close runs before the popup is created, so the popup sits beside this page under the
        // same parent.
        m_giftUse1.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            this.Close();
            Instatite(500);
        });

        m_giftUse2.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            this.Close();
            Instatite(501);
        });

        m_giftUse3.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            this.Close();
            Instatite(502);
        });

        m_giftUse4.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            this.Close();
            Instatite(503);
        });


        // Closes with the page's own Close, not through ShowBoxActions as GiftFrame does.
        m_btnClose.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            this.Close();
        });
    }

    protected override void Update()
    {
        base.Update();
    }
}
