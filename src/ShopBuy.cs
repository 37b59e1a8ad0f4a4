using UnityEngine;

/// <summary>
/// Buy dialog of the store and of the quick-buy screens: shows one item with its price, lets the
/// player pick a count and sends the purchase. SaleType 1 is paid in gold, 2 in crystals.
/// </summary>
public class ShopBuy : MonoBehaviour
{
    private const int MAXCOUNT = 99;
    private string titleBoxPath = "Planes/titleBox";

    public TextMesh m_name;
    public TextMesh m_des;
    public TextMesh m_count;
    public TextMesh m_totalPrice;
    public UIPicture m_picGold;
    public UIPicture m_picShuiJing;
    public UIButton m_btnAdd;
    public UIButton m_btnSub;
    public UIButton m_btnBuy;
    public UIButton m_btnCancel;
    public Transform titleBoxAnchor;

    /// <summary>
    /// The store row that opened this dialog; null when opened from another screen.
    /// </summary>
    public listItem_Store m_itemStorePanel;

    private int m_itemID;
    private int m_price;
    private int m_saleType;
    private int m_buyCount = 1;

    void Start()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_BuyItemRelt>(CMsg_GTC_BuyItemReltCallBack);

        m_btnAdd.SetValueChangedDelegate(delegate(IUIObject io)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            SetCount(m_buyCount + 1);
        });
        m_btnSub.SetValueChangedDelegate(delegate(IUIObject io)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            SetCount(m_buyCount - 1);
        });
        m_btnBuy.SetValueChangedDelegate(BuyClick);
        m_btnCancel.SetValueChangedDelegate(delegate(IUIObject io)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            GetComponent<ShowBoxActions>().CloseBox(gameObject);
        });
    }

    public void SetData(int itemID, int price, string name, string des, int saleType)
    {
        m_itemID = itemID;
        m_price = price;
        m_saleType = saleType;
        m_name.text = name;
        m_des.text = des;
        m_picGold.Hide(saleType != 1);
        m_picShuiJing.Hide(saleType != 2);
        SetCount(1);
    }

    /// <summary>
    /// Keeps the count within 1 to MAXCOUNT and shows the total price for it.
    /// </summary>
    void SetCount(int count)
    {
        m_buyCount = Mathf.Clamp(count, 1, MAXCOUNT);
        m_count.text = m_buyCount.ToString();
        m_totalPrice.text = (m_buyCount * m_price).ToString();
    }

    void BuyClick(IUIObject io)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        int total = m_buyCount * m_price;
        if (m_saleType == 1 && PlayerDataCtrl.Instance.m_unGold < total)
        {
            MelreriaTools.ShowPw(2212);
            return;
        }
        if (m_saleType == 2 && PlayerDataCtrl.Instance.m_unStone < total)
        {
            // Too few crystals: the tip box offers the buy-stone panel and closes this dialog with it.
            GameObject titleBoxTemp = MelreriaTools.IR(titleBoxPath, transform, titleBoxAnchor.position);
            titleBox box = titleBoxTemp.GetComponent<titleBox>();
            box.SetData(TextManager.Instance.GetString(532));
            box.isClose = true;
            box.m_shopBuyPanel = this;
            return;
        }
        CMsg_CTG_BuyItemReq msg = new CMsg_CTG_BuyItemReq();
        msg.m_unItemID = (uint)m_itemID;
        msg.m_unItemNum = (uint)m_buyCount;
        NetworkMaster.Instance.SendMsg(msg);
        m_btnBuy.controlIsEnabled = false;
    }

    void CMsg_GTC_BuyItemReltCallBack(string peerID, CMsg_GTC_BuyItemRelt message)
    {
        if (message.m_uResult == 1)
        {
            MelreriaTools.ShowPw(533);
            GetComponent<ShowBoxActions>().CloseBox(gameObject);
        }
        else
        {
            MelreriaTools.ShowPw(793);
            m_btnBuy.controlIsEnabled = true;
        }
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_BuyItemRelt>(CMsg_GTC_BuyItemReltCallBack);
    }
}
