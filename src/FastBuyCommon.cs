/*
 * Offers a quick purchase of one item. SetData stores the needed count and the item, works out the
 * crystal price and spawns the item's icon under itemAnchor. The buy button sends a quick-buy
 * request when the player's stone balance covers CrystalCount, and otherwise shows a notice box.
 * Start registers handlers for both buy-result messages and OnDestroy removes them; each handler
 * shows a success or failure prompt, closes the box and runs buyAfterHandler once, clearing it
 * afterwards, and cancelling runs it the same way.
 */
using UnityEngine;

public class FastBuyCommon : MonoBehaviour
{
    private string titleBoxPath = "Planes/titleBox";
    private string iconPath = "Items/Item";

    public TextMesh tmNeedCount;
    public TextMesh tmCrystalCount;
    public UIButton btnBuy;
    public UIButton btnCancel;

    public Transform titleBoxAnchor;//显示提示的容器
    public Transform itemAnchor;//道具图标的容件

    private GameObject iconTemp;

    private int needCount;
    /// <summary>
    /// The setter also writes the number to tmNeedCount, so assign through the property to keep the
    /// label in step.
    /// </summary>
    public int NeedCount
    {
        set
        {
            needCount = value;
            tmNeedCount.text = value.ToString();
        }

        get
        {
            return needCount;
        }
    }

    private int crystalCount;

    public int CrystalCount
    {
        get
        {
            return crystalCount;
        }
        set
        {
            crystalCount = value;
            tmCrystalCount.text = value.ToString();
        }
    }

    private int itemID;
    public int ItemID
    {
        get
        { 
            return itemID;
        }
        set
        {
            itemID = value;
        }
    }

    void Start()
    {
        btnBuy.SetValueChangedDelegate(BuyBtnClick);
        btnCancel.SetValueChangedDelegate(Close);


        //注册单一购买的回调
        NetworkHandlerRegistry.Instance.RegistHandler(
            new NetworkHandlerRegistry.Handler<CMsg_GTC_BuyItemRelt>(
            this.CMsg_CTG_BuyItemReqCallBack));

        //注册快捷购买的回调
        NetworkHandlerRegistry.Instance.RegistHandler(
            new NetworkHandlerRegistry.Handler<CMsg_GTC_QuickBuyRelt>(
            this.CMsg_CTG_QuickBuyReqCallBack));
    }

    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_BuyItemRelt>(this.CMsg_CTG_BuyItemReqCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_QuickBuyRelt>(this.CMsg_CTG_QuickBuyReqCallBack));
    }

    public delegate void BuyAfterHandler();
    

    /// <summary>
    /// Set by the caller after opening the box; each closing path clears it after calling it, so it
    /// must be set again for each use.
    /// </summary>
    public BuyAfterHandler buyAfterHandler;

    /// <summary>
    /// Unlocks the UI and runs buyAfterHandler even though nothing was bought.
    /// </summary>
    void Close(IUIObject obj)
    {
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);

        //解锁 UI
        LockUICtrl.Instance.UnlockUI();

        if (buyAfterHandler != null)
        {
            buyAfterHandler();

            //购买委托方法解除
            buyAfterHandler = null;
        }
     }

    /// <summary>
    /// Any result other than 1 shows the failure prompt.
    /// </summary>
    private void CMsg_CTG_BuyItemReqCallBack(string peerID, CMsg_GTC_BuyItemRelt message)
    {
        //购买成功
        if (message.m_uResult == 1)
        {
            //你已成功购买！
            MelreriaTools.ShowPw(533);
        }
        else
        {
            //交易失败
            MelreriaTools.ShowPw(793);
        }

        //销毁购买窗口
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);

        if (buyAfterHandler != null)
        {
            buyAfterHandler();

            //购买委托方法解除
            buyAfterHandler = null;
        }
    }

    private void CMsg_CTG_QuickBuyReqCallBack(string peerID, CMsg_GTC_QuickBuyRelt message)
    {
        //购买成功
        if (message.m_uResult == 1)
        {
            //你已成功购买！
            MelreriaTools.ShowPw(533);
        }
        else
        {
            //交易失败
            MelreriaTools.ShowPw(793);
        }

        //销毁购买窗口
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);

        if (buyAfterHandler != null)
        {
            buyAfterHandler();

            //购买委托方法解除
            buyAfterHandler = null;
        }
    }

    void BuyBtnClick(IUIObject obj)
    {
        //购买
        if (PlayerDataCtrl.Instance.m_unStone >= CrystalCount)
        {
            CMsg_CTG_QuickBuyReq entity = new CMsg_CTG_QuickBuyReq();
            // For item 8001, NeedCount goes in the gold field with an item count of 0; any other
            // item sends NeedCount as the item count and 0 as gold.
            if (itemID == 8001)
            {
                entity.m_unItemId = (uint) ItemID;
                entity.m_unItemNum = 0;
                entity.m_unGold = (uint) NeedCount;
            }
            else
            {
                entity.m_unItemId = (uint) ItemID;
                entity.m_unItemNum = (uint)NeedCount;
                entity.m_unGold = 0;
            }
            

            NetworkMaster.Instance.SendMsg(entity);
        }
        //如果没有足够的水晶
        else
        {
            // Without enough stone, no request is sent; a notice box with text 532 opens instead,
            // with isClose set.
            GameObject titleBoxTemp = MelreriaTools.IR(titleBoxPath, transform, titleBoxAnchor.position);
            titleBoxTemp.GetComponent<titleBox>().SetData(TextManager.Instance.GetString(532));
            titleBoxTemp.GetComponent<titleBox>().isClose = true;
        }

        //解锁 UI
        LockUICtrl.Instance.UnlockUI();
    }

    //刷新购买的道具数量和价格数量
    public void SetData(int needItemCount, int itemID)
    {
        // Destroying the previous icon keeps repeated SetData calls from stacking icons under
        // itemAnchor.
        if (iconTemp != null)
        {
            Destroy(iconTemp);
        }

        NeedCount = needItemCount;//需要购买的数量
        ItemID = itemID;

        if (ItemID == 8001)
        {
            // The float cast prevents integer division: with Parameter9 at 4, 1/4 would be 0 as an
            // int but is 0.25 here.
            CrystalCount = MelreriaTools.CalcExchangeRate(NeedCount, 1 / (float)PlayerDataCtrl.Instance.parameterTemplate.Parameter9);
        }
        else
        {
            ItemTemplate entity = DataManager.GetItemTplt((uint)ItemID);

            if (entity != null)
            {
                // Only SaleType 2 sets a price; for any other sale type, or a missing template,
                // CrystalCount keeps its earlier value.
                if (entity.SaleType == 2)
                {
                    CrystalCount = MelreriaTools.CalcNeedCrystal(NeedCount, (int)entity.Price);
                }
            }
            else
            {
                Debuger.Deb.Log("未找到该道具！");
            }
        }
        
        

        //道具的图标
        iconTemp = MelreriaTools.IR(iconPath + itemID,itemAnchor,itemAnchor.position);
        // The icon is loaded from iconPath plus the ID, so "Items/Item" and 8001 give
        // "Items/Item8001"; it is then moved to the anchor's origin at unit scale.
        iconTemp.transform.localPosition = Vector3.zero;
        iconTemp.transform.localScale = Vector3.one;
    }

    void Update()
    {
       
        
    }
}
