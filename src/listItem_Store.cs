/*
 * A store list row that shows one item template's icon, name, wrapped description, price and the
 * player's owned count, with Buy and Use buttons. SetData loads the template by id and fills the
 * display. Update then re-reads the owned count on each call and shows, hides or enables the
 * buttons from the template's SaleType and AssignID. Buy opens a new ShopBuy panel. Use sends a
 * use-item request after a check that depends on the item id range and records the id in m_curID.
 * The reply handler, registered in Start and removed in OnDestroy, acts only while m_curID still
 * equals this row's id.
 */
using UnityEngine;

public class listItem_Store : MWGUIPageMobile
{
    public GameObject m_btnBuy;
    public GameObject m_btnUse;
    public TextMesh m_name;
    public TextMesh m_count;
    public UIPicture m_picGold;
    public UIPicture m_picShuiJing;
    public TextMesh m_needCount;
    public TextChangeLine m_des;
    private UIPicture m_itemIcon;
    /// <summary>
    /// Icon prefabs by slot. SetItemIcon maps each known icon id to one slot; for example, icon id
    /// 3003 uses slot 6.
    /// </summary>
    public UIPicture[] m_itemIconP = new UIPicture[31];
    /// <summary>
    /// Template id shown by this row. SetData sets it, and it drives the count lookup, the use
    /// request and the id-range checks in the Use handler.
    /// </summary>
    private int m_uID;
    public Transform m_itemP;
    private bool m_bExchanged = false;
    /// <summary>
    /// Id of this row's pending use request, with 0 meaning none. SendUseItemMessage sets it and a
    /// successful reply resets it.
    /// </summary>
    private int m_curID = 0;
    public ShopBuy m_shopBuyPre;
    /// <summary>
    /// A new instance is created on each Buy click.
    /// </summary>
    private ShopBuy m_shopBuy;
    /// <summary>
    /// Owned count, refreshed in Update. SetUseBtn enables Use only while it is positive, so the
    /// starting value of 10 keeps Use enabled until the first Update.
    /// </summary>
    private int m_myHavedCount = 10;

    public UI_Store m_storePanel;

    public ItemTemplate m_item;

    protected override void Start()
    {
        base.Start();
        // Each row registers its own handler. That is why the callback compares m_curID with m_uID
        // before acting.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_UseItemRelt>(CMsg_GTC_UseItemReltCallBack);

        m_btnBuy.GetComponent<UIButton>().SetValueChangedDelegate((IUIObject io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            m_shopBuy = Instantiate(m_shopBuyPre) as ShopBuy;
            // The panel is parented to the row's great-grandparent, placing it outside this row's
            // own hierarchy.
            m_shopBuy.transform.parent = this.transform.parent.parent.parent;
            m_shopBuy.transform.localPosition = new Vector3(270.0f, -214.0f, -530.0f);
            m_shopBuy.SetData((int)m_item.ItemId, (int)m_item.Price, TextManager.Instance.GetString((int)m_item.ItemName),
                TextManager.Instance.GetString((int)m_item.ItemDecribe), (int)m_item.SaleType);
            // Back reference from the purchase panel to this row.
            m_shopBuy.m_itemStorePanel = this;
        });
        m_btnUse.GetComponent<UIButton>().SetValueChangedDelegate((IUIObject io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            // Ids from 10001 to 20010 need at least one free bag slot. Otherwise the store panel
            // shows title text id 665 and nothing is sent.
            if (m_uID >= 10001 && m_uID <= 20010)
            {
                if (PlayerDataCtrl.Instance.GetBagSpaceCount() > 0)
                {
                    SendUseItemMessage();
                }
                else
                {
                    m_storePanel.SetUseItemTitle(665);
                }
            }
            else if (m_uID >= 3001 && m_uID <= 3006)
            {
                if (CheckGoldCount(m_uID))
                {
                    SendUseItemMessage();
                }
                else
                {
                    m_storePanel.SetUseItemTitle(600);
                }
            }
            else
            {
                SendUseItemMessage();
            }

        });

       

    }

    void SendUseItemMessage()
    {
        CMsg_CTG_UseItemReq msg = new CMsg_CTG_UseItemReq();
        msg.m_unItemID = (uint)m_uID;
        NetworkMaster.Instance.SendMsg(msg);
        // Recording the id lets the reply handler tell that this row sent the request.
        m_curID = m_uID;
    }

    /// <summary>
    /// Adds the player's gold to the item template's AssignID and passes only while the sum stays
    /// below 999999999. For example, 999999000 + 500 = 999999500 passes, while 999999000 + 1000 =
    /// 1000000000 fails, and a sum of exactly 999999999 also fails.
    /// </summary>
    bool CheckGoldCount(int itemid)
    {
        int goldCount = PlayerDataCtrl.Instance.m_unGold +(int) DataManager.GetItemTplt((uint)itemid).AssignID;
        if (999999999 - goldCount > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only result 1 changes anything here, and only for the row whose pending id matches. Ids from
    /// 10001 to 20010 call SetGiftItem; every other id calls SetUseDesActive.
    /// </summary>
    void CMsg_GTC_UseItemReltCallBack(string peerId, CMsg_GTC_UseItemRelt message)
    {
        if (message.m_uResult == 0)
        {
        }
        else if (message.m_uResult == 1)
        {
            if (m_curID == m_uID)
            {
                if (m_uID >= 10001 && m_uID <= 20010)
                {
                    m_storePanel.SetGiftItem();
                }
                else
                {
                    m_storePanel.SetUseDesActive();
                }

                // Clearing the pending id stops later result-1 replies from acting on this row
                // again until it sends a new request.
                m_curID = 0;
            }
        }
    }

   

    void SetBtnState(bool bExchanged)
    {
        if (bExchanged)
        {
        }

    }

    /// <summary>
    /// Destroys the previously created icon first, then instantiates the prefab for this icon id.
    /// Ids without a case create no new icon.
    /// </summary>
    public void SetItemIcon(int itemID)
    {
        if (m_itemIcon != null)
        {
            GameObject.Destroy(m_itemIcon.gameObject);
        }

        switch (itemID)
        {
            case 0:
                 m_itemIcon = Instantiate(m_itemIconP[0]) as UIPicture;
                 break;
            case 1:
                 m_itemIcon = Instantiate(m_itemIconP[1]) as UIPicture;
                break;
            case 1001:
                 m_itemIcon = Instantiate(m_itemIconP[2]) as UIPicture;
                break;
            case 2001:
                 m_itemIcon = Instantiate(m_itemIconP[3]) as UIPicture;
                break;
            case 3001:
                m_itemIcon = Instantiate(m_itemIconP[4]) as UIPicture;
                break;
            case 3002:
                m_itemIcon = Instantiate(m_itemIconP[5]) as UIPicture;
                break;
            case 3003:
                m_itemIcon = Instantiate(m_itemIconP[6]) as UIPicture;
                break;
            case 3004:
                m_itemIcon = Instantiate(m_itemIconP[7]) as UIPicture;
                break;
            case 3005:
                m_itemIcon = Instantiate(m_itemIconP[8]) as UIPicture;
                break;
            case 3006:
                m_itemIcon = Instantiate(m_itemIconP[9]) as UIPicture;
                break;
            case 4001:
                m_itemIcon = Instantiate(m_itemIconP[10]) as UIPicture;
                break;
            case 5001:
                m_itemIcon = Instantiate(m_itemIconP[11]) as UIPicture;
                break;
            case 6001:
                m_itemIcon = Instantiate(m_itemIconP[12]) as UIPicture;
                break;
            case 7001:
                m_itemIcon = Instantiate(m_itemIconP[13]) as UIPicture;
                break;
            case 7002:
                m_itemIcon = Instantiate(m_itemIconP[14]) as UIPicture;
                break;
            case 7003:
                m_itemIcon = Instantiate(m_itemIconP[15]) as UIPicture;
                break;
            case 7004:
                m_itemIcon = Instantiate(m_itemIconP[16]) as UIPicture;
                break;
            case 7005:
                m_itemIcon = Instantiate(m_itemIconP[17]) as UIPicture;
                break;
            case 9001:
                m_itemIcon = Instantiate(m_itemIconP[18]) as UIPicture;
                break;
            case 9002:
                m_itemIcon = Instantiate(m_itemIconP[34]) as UIPicture;
                break;
            case 10001:
                m_itemIcon = Instantiate(m_itemIconP[19]) as UIPicture;
                break;
            case 10002:
                m_itemIcon = Instantiate(m_itemIconP[20]) as UIPicture;
                break;
            case 20001:
                m_itemIcon = Instantiate(m_itemIconP[21]) as UIPicture;
                break;
            case 20002:
                m_itemIcon = Instantiate(m_itemIconP[22]) as UIPicture;
                break;
            case 20003:
                m_itemIcon = Instantiate(m_itemIconP[23]) as UIPicture;
                break;
            case 20004:
                m_itemIcon = Instantiate(m_itemIconP[24]) as UIPicture;
                break;
            case 20005:
                m_itemIcon = Instantiate(m_itemIconP[25]) as UIPicture;
                break;
            case 20006:
                m_itemIcon = Instantiate(m_itemIconP[26]) as UIPicture;
                break;
            case 20007:
                m_itemIcon = Instantiate(m_itemIconP[27]) as UIPicture;
                break;
            case 20008:
                m_itemIcon = Instantiate(m_itemIconP[28]) as UIPicture;
                break;
            case 20009:
                m_itemIcon = Instantiate(m_itemIconP[29]) as UIPicture;
                break;
            case 20010:
                m_itemIcon = Instantiate(m_itemIconP[30]) as UIPicture;
                break;
            case 40001:
                m_itemIcon = Instantiate(m_itemIconP[31]) as UIPicture;
                break;

            case 41001:
                m_itemIcon = Instantiate(m_itemIconP[32]) as UIPicture;
                break;

            case 42001:
                m_itemIcon = Instantiate(m_itemIconP[33]) as UIPicture;
                break;

            default:
                break;

        }

        if (m_itemIcon != null)
        {
            // The new icon goes on the Store layer, is parented under m_itemP and is offset -1 on
            // z relative to it.
            m_itemIcon.gameObject.layer = LayerMask.NameToLayer("Store");
            m_itemIcon.transform.parent = m_itemP.transform;
            m_itemIcon.transform.localPosition = new Vector3(0, 0, -1.0f);
        }
        else
        {
            Debuger.Deb.Log("没发现图标：" + itemID);
        }


    }

    /// <summary>
    /// Icon selection uses the template's IconId, not the item id. The buttons are not set here;
    /// Update sets them.
    /// </summary>
    public void SetData(uint itemID)
    {
        m_uID = (int)itemID;

        m_item = DataManager.GetItemTplt(itemID);

        SetItemIcon((int)m_item.IconId);
        m_name.text =TextManager.Instance.GetString((int)m_item.ItemName);
        m_des.originalWord = TextManager.Instance.GetString((int)m_item.ItemDecribe);
        // Turns on line wrapping for the description text just assigned.
        m_des.isChangeLine = true;
        m_needCount.text = m_item.Price.ToString();
    }

    /// <summary>
    /// A positive sale type shows Buy. Type 1 shows the gold picture and type 2 shows the
    /// m_picShuiJing picture. Other positive values leave both pictures as they were, and zero or
    /// below hides Buy.
    /// </summary>
    void SetBuyBtn(int saleType)
    {
        if (saleType > 0)
        {
            m_btnBuy.SetActive(true);
            if (saleType == 1)
            {
                m_picGold.Hide(false);
                m_picShuiJing.Hide(true);
            }
            else if (saleType == 2)
            {
                m_picGold.Hide(true);
                m_picShuiJing.Hide(false);
            }
        }
        else
        {
            m_btnBuy.SetActive(false);
        }
    }

    /// <summary>
    /// A positive AssignID shows Use, clickable only while the owned count is above zero. Zero or
    /// below hides it.
    /// </summary>
    void SetUseBtn(int assignID)
    {
        if (assignID > 0)
        {
            m_btnUse.SetActive(true);

            if (m_myHavedCount > 0)
            {
                m_btnUse.GetComponent<UIButton>().controlIsEnabled = true;
            }
            else
            {
                m_btnUse.GetComponent<UIButton>().controlIsEnabled = false;
            }
        }
        else
        {
            m_btnUse.SetActive(false);
        }
    }

    protected override void Update()
    {
        base.Update();
        // The count is looked up twice, once for the label and once for m_myHavedCount, which
        // SetUseBtn reads below.
        m_count.text = PlayerDataCtrl.Instance.GetItemCountByID(m_uID).ToString();
        m_myHavedCount = PlayerDataCtrl.Instance.GetItemCountByID(m_uID);

        // A missing template is logged as an error and reloaded from m_uID before the buttons are
        // refreshed.
        if (m_item == null)
        {
            Debuger.Deb.LogError("数据消失");
            m_item = DataManager.GetItemTplt((uint)m_uID);
        }

        SetBuyBtn((int)m_item.SaleType);
        SetUseBtn((int)m_item.AssignID);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unregistering keeps the destroyed row from receiving use-item replies.
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_UseItemRelt>(CMsg_GTC_UseItemReltCallBack);
    }
}
