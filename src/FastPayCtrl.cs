/*
 * Shows one chosen item and lets the player buy it or use it. Start hooks up the quit, buy and use
 * buttons and a handler for the server's use-item reply, then shows item 7001. SetCurrentChooseID
 * stores the ID and fills the name and description from the item template. Buy opens a ShopBuy
 * confirmation box for that item. Use sends a use request and sets addTime, which the reply
 * handler puts into message 605 before closing the panel.
 */
using UnityEngine;

public class FastPayCtrl : MonoBehaviour
{
    public MainMenuCtrl mainMenu;
    //choose
    public int currentChooseID;
    //go
    public UIButton quit, use, buy;
    public TextMesh name;
    public TextChangeLine introduce;
    public GameObject shopBuy;
    ItemTemplate item;
    /// <summary>
    /// UseClick sets this from the chosen ID and the reply handler reads it; an ID outside
    /// 7001–7005 leaves the previous value, which is 0 before any use.
    /// </summary>
    private int addTime = 0;//添加小时数
    //购买确认框位置
    public Transform ShopBuyAnchor;

    private bool flagOnce = true;//检测只能购买一次

	// Use this for initialization
	void Start () 
    {
        // Paired with the unregister in OnDestroy, so the registry stops calling into this
        // component once it is destroyed.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_UseItemRelt>(CMsg_GTC_UseItemReltCallBack);
        quit.SetValueChangedDelegate(QuitClick);
        buy.SetValueChangedDelegate(BuyClick);
        use.SetValueChangedDelegate(UseClick);
        //初始化为7001
        SetCurrentChooseID(7001);
    }

    /// <summary>
    /// 服务器回应
    /// </summary>
    /// <param name="peerId"></param>
    /// <param name="message"></param>
    public void CMsg_GTC_UseItemReltCallBack(string peerId, CMsg_GTC_UseItemRelt message)
    {
        // Only result 1 shows the message and closes the panel; any other result leaves it open.
        if (message.m_uResult == 1)
        {
            // Example: after using 7003, addTime is 24 and message 605 is shown with "24".
            MelreriaTools.ShowPw(605, addTime.ToString());
            this.gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}
    //销毁
    void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_UseItemRelt>(CMsg_GTC_UseItemReltCallBack);
    }
    //更换显示
    public void SetCurrentChooseID(int id)
    {
        currentChooseID = id;
        ShowItem(currentChooseID);
    }
    //显示
    public void ShowItem(int id)
    {
        ItemTemplate tpl = DataManager.GetItemTplt((uint)id);
        name.text = TextManager.Instance.GetString((int)tpl.ItemName);
        introduce.originalWord = TextManager.Instance.GetString((int)tpl.ItemDecribe);
        introduce.isChangeLine = true;
    }
    //退出
    public void QuitClick(IUIObject obj)
    {
        this.gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
    }
    /// <summary>
    /// 购买
    /// </summary>
    /// <param name="obj"></param>
    public void BuyClick(IUIObject obj)
    {
        //做购买
        item = DataManager.GetItemTplt((uint)this.currentChooseID);      
        // Each click creates a new confirmation box as a child of this panel and places it at
        // ShopBuyAnchor's local position.
        GameObject obj1 = Instantiate(shopBuy, shopBuy.transform.position, Quaternion.identity) as GameObject;

        obj1.transform.parent = this.transform;
        obj1.transform.localPosition = this.ShopBuyAnchor.localPosition;
        obj1.SetActive(true); 

        ShopBuy info = obj1.GetComponent<ShopBuy>();
        info.SetData((int)item.ItemId, (int)item.Price, TextManager.Instance.GetString((int)item.ItemName), TextManager.Instance.GetString((int)item.ItemDecribe),(int)item.SaleType);  
    }
    /// <summary>
    /// 使用
    /// </summary>
    /// <param name="obj"></param>
    public void UseClick(IUIObject obj)
    {
        //服务器端使用物品Id 
        CMsg_CTG_UseItemReq reqMsg = new CMsg_CTG_UseItemReq();
        reqMsg.m_unItemID = (uint)this.currentChooseID;
        NetworkMaster.Instance.SendMsg(reqMsg);
        // Example: ID 7004 sets addTime to 168, while 7006 hits the default branch and keeps the
        // old value.
        switch (this.currentChooseID)
        {
            case 7001:
                addTime = 4;
                break;
            case 7002:
                addTime = 12;
                break;
            case 7003:
                addTime = 24;
                break;
            case 7004:
                addTime = 168;
                break;
            case 7005:
                addTime = 720;
                break;
            default:
                break;
        }
    }

    
}
