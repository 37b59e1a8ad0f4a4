/*
 * Drives the pop-up for one piece of equipment in the store. ShowEquipMsgPlane shows the chosen
 * item next to the one currently worn, and the buttons send a wear or resolve request to the
 * server. Start calls Init, which registers the two reply handlers and the button delegates, and
 * OnDestroy unregisters the handlers. Each reply closes the box, clears isEquip and then updates
 * player data or the store panel. isEquip is shared by every path that opens or closes the box.
 */
using UnityEngine;

public class EquipMsgCtrlStore : MonoBehaviour
{
    public UIButton equipBtn;
    public UIButton resolveBtn;
    public UIButton quitBtn;

    public Equip1Ctrl equip1;
    public Equip2Ctrl equip2;

    public UI_Store m_storePanel;//数据调用

    private SEquipItem equipData;//当前选择装备的数据

    private int curEquipQuality;

    /// <summary>
    /// Only ShowEquipMsgPlane reads this flag, and only EquipBtnClick sets it. The two reply
    /// callbacks, QuitBtnClick, EquipSucceed and EquipFail all clear it.
    /// </summary>
    public bool isEquip;//防止快速按下重复发送 点击装备后为true 收到结果或者关闭后为false

    /// <summary>
    /// ResolveBtnClick joins planeUrl and confirmPreName into the Resources path of the confirm
    /// prefab.
    /// </summary>
    public string planeUrl;

    public string confirmPreName;

	// Use this for initialization
	void Start ()
    {
        Init();
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnDestroy()
    {
        // Removes the same delegates that Init registered, so no reply can call into this
        // destroyed component.
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EquipWearRelt>(CMsg_GTC_EquipWearReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_EquipResoleRelt>(CMsg_GTC_EquipResoleReltCallBack);
    }

    //装备点击穿戴返回的结果
    private void CMsg_GTC_EquipWearReltCallBack(string peerId, CMsg_GTC_EquipWearRelt message)
    {
        // The box closes and the flag clears before the result is checked, so a failed request
        // also ends the pending state.
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
        isEquip = false;

        // Only a result of 1 counts as success; any other value shows the failure text.
        if (message.m_uResult == 1)
        {
            // Item types 1, 2 and 3 fill the weapon, clothes and accessories slots. Any other type
            // changes no slot but still shows the success text.
            switch (equipData.m_ItemType)
            {
                case 1:
                    {
                        PlayerDataCtrl.Instance.curWeapon = equipData;
                        break;
                    }
                case 2:
                    {
                        PlayerDataCtrl.Instance.curClothes = equipData;
                        break;
                    }
                case 3:
                    {
                        PlayerDataCtrl.Instance.curAccessories = equipData;
                        break;
                    }
            }
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(780), true);
        }
        else
        {
           
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(786), true);
        }
    }

    //CMsg_GTC_EquipResoleRelt回调
    private void CMsg_GTC_EquipResoleReltCallBack(string peerID, CMsg_GTC_EquipResoleRelt message)
    {
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
        isEquip = false;
        // Passes the server result to the store panel as true only when it equals 1.
        if (message.m_uResult == 1)
            m_storePanel.SetUseEquipResolve(true);
        else
            m_storePanel.SetUseEquipResolve(false);
    }   

    public void Init()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EquipWearRelt>(CMsg_GTC_EquipWearReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_EquipResoleRelt>(CMsg_GTC_EquipResoleReltCallBack);

        equipBtn.SetValueChangedDelegate(EquipBtnClick);
        resolveBtn.SetValueChangedDelegate(ResolveBtnClick);
        quitBtn.SetValueChangedDelegate(QuitBtnClick);

        // Sets the picture on the resolve button's child named "Text" to its disabled state.
        GameObject obj = resolveBtn.transform.FindChild("Text").gameObject;
        UIPicture pic = obj.GetComponent<UIPicture>();
        pic.SetControlState(UIPictureLabel.CONTROL_STATE.DISABLED);
    }

    /// <summary>
    /// Does nothing while a wear request is pending. Otherwise it stores targetEquip as the item
    /// that the buttons act on.
    /// </summary>
    public void ShowEquipMsgPlane(SEquipItem targetEquip, SEquipItem curEquip)
    {
        if (isEquip == true)
        { return; }

        equipData = targetEquip;
        equip1.ShowEquipData(targetEquip);

        equip1.SetQuality(targetEquip.m_uQuality);

        // An m_unItemID of 0 means nothing is worn, so the comparison view is hidden.
        if (curEquip.m_unItemID != 0)
        {
            equip2.gameObject.SetActive(true);
            equip2.ShowCurrentEquip(curEquip, targetEquip);            
        }
        else
            equip2.gameObject.SetActive(false);
    }

    public void EquipBtnClick(IUIObject obj)
    {
        CMsg_CTG_EquipWearReq msg = new CMsg_CTG_EquipWearReq();

        // Sends the stored item's m_uID with m_uDoType 1. isEquip is set only after the message is
        // sent.
        msg.m_uDoType = 1;
        msg.m_uEquipID = equipData.m_uID;
        NetworkMaster.Instance.SendMsg(msg);       

        
        isEquip = true;       
    }

    public void ResolveBtnClick(IUIObject obj)
    {
        // Quality 4 or higher spawns a confirm dialog 50 units back on z from the prefab's
        // position and hands it this controller. Lower quality resolves at once.
        if (equipData.m_uQuality >= 4)
        {
            GameObject confirmPre = Resources.Load(planeUrl + confirmPreName) as GameObject;
            GameObject obj1 = Instantiate(confirmPre, confirmPre.transform.position + new Vector3(0, 0, -50),
                Quaternion.identity) as GameObject;
            ConfirmResolve confirmResolve = obj1.GetComponent<ConfirmResolve>();
            confirmResolve.SetData(this);

         
            confirmPre = null;
        }
        else
            ResolveOnclick();
    }

    /// <summary>
    /// Sends the resolve request for equipData's m_uID. Unlike wearing, it does not set isEquip.
    /// </summary>
    public void ResolveOnclick()
    {
        MusicCtrl1.Instance.PlayButtonSound();

        CMsg_CTG_EquipResoleReq msg = new CMsg_CTG_EquipResoleReq();
        msg.m_uItemID = equipData.m_uID;
        NetworkMaster.Instance.SendMsg(msg);
    }

    public void QuitBtnClick(IUIObject obj)
    {        
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);        
        isEquip = false;
    }

    public void EquipSucceed()
    {
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);        
        isEquip = false;
    }
     
    /// <summary>
    /// Shows the same failure text (string 786) that the wear callback uses before closing.
    /// </summary>
    public void EquipFail()
    {
        GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(786), true);
        gameObject.GetComponent<ShowBoxActions>().CloseBox(null);        
        isEquip = false;
    }
}
