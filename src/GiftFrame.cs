/*
 * Lists four gift items (templates 7006 to 7009) with their names, wrapped descriptions and the
 * player's owned counts, and turns a click on any use button into a GetReward popup. Start fills
 * the texts once through SetTextVis and then binds the buttons. Each use button plays the click
 * sound, closes this page and spawns the popup with gift number 500, 501, 502 or 503 in button
 * order.
 */
using UnityEngine;

public class GiftFrame : MWGUIPageMobile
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
    

    public Transform rewardAnchor;
    public GetReward m_getRewardPre;
    GetReward m_getReward;

    protected override void Awake()
    {
        base.Awake();
       
    }

    public void SetData()
    {

    }

    /// <summary>
    /// Spawns the popup from m_getRewardPre through MelreriaTools.IR, passing this page's parent
    /// and rewardAnchor's local position, then gives the new GetReward the gift number chosen by
    /// the button.
    /// </summary>
    void Instatite(int curGift)
    {
        GameObject otherGameObject;

        otherGameObject = MelreriaTools.IR(m_getRewardPre.gameObject, this.transform.parent, rewardAnchor.localPosition, true);
        otherGameObject.GetComponent<GetReward>().SetData(curGift);
    }

    /// <summary>
    /// Each row reads the name and description text IDs from one item template and resolves them
    /// through TextManager; the descriptions go to TextChangeLine with line wrapping turned on.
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

        // Counts are read once here, from the player's inventory at the time Start runs.
        m_giftCount1.text = PlayerDataCtrl.Instance.GetItemCountByID(7006).ToString();
        m_giftCount2.text = PlayerDataCtrl.Instance.GetItemCountByID(7007).ToString();
        m_giftCount3.text = PlayerDataCtrl.Instance.GetItemCountByID(7008).ToString();
        m_giftCount4.text = PlayerDataCtrl.Instance.GetItemCountByID(7009).ToString();
    }

    protected override void Start()
    {
        base.Start();

        SetTextVis();

        // The page closes before the popup is spawned, and the popup is handed this page's parent
        // rather than the page itself.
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


        // Unlike the use buttons, closing goes through the ShowBoxActions component on this object
        // instead of Close.
        m_btnClose.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();

            this.gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
        });
    }

    protected override void Update()
    {
        base.Update();
    }
}
