/*
 * Drives a fashion screen in which five class radio buttons each load a fixed fashion ID into one
 * FashionItemCtrl, and that item calls back into BugFashion, EquipFashion or UnequipFashion to
 * send requests. Server replies arrive through three handlers registered in Start and removed in
 * OnDestroy. On a successful reply the player's fashion list in PlayerDataCtrl is updated and the
 * requesting item is redrawn. curItem and fashionState record which item and which action the next
 * reply belongs to. Server time is requested at start and after each change, and FashionItemCtrl
 * reads it to compute remaining time.
 */
using UnityEngine;

public class FashionCtrl : MonoBehaviour 
{
    public UIRadioBtn qishi;
    public UIRadioBtn kuangzhan;
    public UIRadioBtn gongjian;
    public UIRadioBtn fashi;
    public UIRadioBtn cike;

    public FashionItemCtrl item;

    public UIButton quit;

    public TextChangeLine psText;

    /// <summary>
    /// Latest server time from the time reply; FashionItemCtrl subtracts it from a fashion's end
    /// time, so it is re-requested after every buy, equip and unequip.
    /// </summary>
    public int serverTime;

    /// <summary>
    /// Item that sent the last request; the reply handlers read its curFashionData and redraw it,
    /// so one of BugFashion, EquipFashion or UnequipFashion must have set it first.
    /// </summary>
    private FashionItemCtrl curItem;
    /// <summary>
    /// Only 1 and 2 are assigned here; the equip reply handler uses it to tell an equip reply from
    /// an unequip reply.
    /// </summary>
    int fashionState;//0：购买；1：穿戴；2：卸下

    void Start()
    {

        // Handlers are registered before the time request below is sent, so its reply can be
        // received.
        NetworkHandlerRegistry.Instance.RegistHandler(
            new NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt>(
                CMsg_GTC_ServersTimeReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(
            new NetworkHandlerRegistry.Handler<CMsg_GTC_BuyFashionRelt>(
                CMsg_GTC_BuyFashionReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(
            new NetworkHandlerRegistry.Handler<CMsg_GTC_FashionUpRelt>(
                CMsg_GTC_FashionUpReltCallBack));

        CMsg_CTG_ServersTimeReq time = new CMsg_CTG_ServersTimeReq();
        NetworkMaster.Instance.SendMsg(time);

		qishi.SetValueChangedDelegate (QiShiClick);
		kuangzhan.SetValueChangedDelegate (KuangZhanClick);
		gongjian.SetValueChangedDelegate (GongJianClick);
		fashi.SetValueChangedDelegate (FaShiClick);
		cike.SetValueChangedDelegate (CiKeClick);
        quit.SetValueChangedDelegate(QuitClick);

        psText.originalWord = TextManager.Instance.GetString(1088);
        psText.isChangeLine = true;

        // Preselects the radio button for the player's job 1 to 5; any other value leaves none
        // selected.
        switch (PlayerDataCtrl.Instance.m_byJob)
        {
            case 1:
                qishi.Value = true;
                break;
            case 2:
                kuangzhan.Value = true;
                break;
            case 3:
                gongjian.Value = true;
                break;
            case 4:
                fashi.Value = true;
                break;
            case 5:
                cike.Value = true;
                break;
            default:
                break;
        }

		// Shows the player's own class fashion first: job 3 gives 3*1000+50001 = 53001, the same
		// ID GongJianClick loads.
		item.SetData((uint)(PlayerDataCtrl.Instance.m_byJob*1000+50001));
	
	}
		
	void Update () {
	
	}

    void OnDestroy()
    {
        // Removes the three handlers added in Start so replies no longer reach this destroyed
        // object.
        NetworkHandlerRegistry.Instance.UnregistHandler(
            new NetworkHandlerRegistry.Handler<CMsg_GTC_ServersTimeRelt>(
                CMsg_GTC_ServersTimeReltCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler(
            new NetworkHandlerRegistry.Handler<CMsg_GTC_BuyFashionRelt>(
                CMsg_GTC_BuyFashionReltCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler(
            new NetworkHandlerRegistry.Handler<CMsg_GTC_FashionUpRelt>(
                CMsg_GTC_FashionUpReltCallBack));
    }

    /// <summary>
    /// Each class button loads that class's fashion; SetData hides the buy and equip buttons unless
    /// the ID belongs to the player's own job.
    /// </summary>
    public void QiShiClick(IUIObject obj)
    {
        item.SetData(51001);
    }

    public void KuangZhanClick(IUIObject obj)
    {
        item.SetData(52001);
    }

    public void GongJianClick(IUIObject obj)
    {
        item.SetData(53001);
    }

    public void FaShiClick(IUIObject obj)
    {
        item.SetData(54001);
    }

    public void CiKeClick(IUIObject obj)
    {
        item.SetData(55001);
    }

    /// <summary>
    /// Leaves the screen by switching the game state machine to the main menu state.
    /// </summary>
    public void QuitClick(IUIObject obj)
    {
        GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
    } 


    /// <summary>
    /// Sends a purchase request and records itemCtrl as the item to redraw when the buy reply
    /// arrives; fashionState is not changed here.
    /// </summary>
    public void BugFashion(uint fashionID, FashionItemCtrl itemCtrl)
    {
        CMsg_CTG_BuyFashionReq send = new CMsg_CTG_BuyFashionReq();
        send.m_unFashionID = fashionID;
        NetworkMaster.Instance.SendMsg(send);
        curItem = itemCtrl;
    }

    /// <summary>
    /// Sends an equip request with do type 1 and sets state 1 so the reply is applied as an equip.
    /// </summary>
    public void EquipFashion(uint fashionID, FashionItemCtrl itemCtrl)
    {
        curItem = itemCtrl;
        fashionState = 1;

        CMsg_CTG_FashionUpReq send = new CMsg_CTG_FashionUpReq();
        send.m_uDoType = 1;
        send.m_unFashionID = fashionID;
        NetworkMaster.Instance.SendMsg(send);
    }

    /// <summary>
    /// Sends an unequip request with do type 2 and sets state 2 so the reply is applied as an
    /// unequip.
    /// </summary>
    public void UnequipFashion(uint fashionID, FashionItemCtrl itemCtrl)
    {
        curItem = itemCtrl;
        fashionState = 2;

        CMsg_CTG_FashionUpReq send = new CMsg_CTG_FashionUpReq();
        send.m_uDoType = 2;
        send.m_unFashionID = fashionID;
        NetworkMaster.Instance.SendMsg(send);
    }

    //穿戴结果反馈
    public void CMsg_GTC_FashionUpReltCallBack(string peerID, CMsg_GTC_FashionUpRelt message)
    {
        Debug.Log("穿戴结果反馈");
        // Only result 1 is handled; any other result leaves the data and view unchanged.
        if (message.m_uResult == 1)
        {
            Debug.Log("成功");
            if (fashionState == 1)
            {
                Debug.Log("穿戴成功");
                // The matching entry is removed, given state 1 and appended at the end, and its ID
                // becomes the player's curFashion.
                for (int i = 0; i < PlayerDataCtrl.Instance.fashions.Count; i++)
                {
                    if (PlayerDataCtrl.Instance.fashions[i].m_unFashionID == curItem.curFashionData.FashionID)
                    {
                        SFashionInfo temp = PlayerDataCtrl.Instance.fashions[i];
                        PlayerDataCtrl.Instance.fashions.RemoveAt(i);
                        temp.m_uState = 1;
                        PlayerDataCtrl.Instance.curFashion = (int)temp.m_unFashionID;
                        PlayerDataCtrl.Instance.fashions.Add(temp);
                    }
                }
				// Redraws the item from the updated list, then asks for server time so the
				// countdown starts from a fresh base.
				curItem.SetData (curItem.curFashionData.FashionID);
                CMsg_CTG_ServersTimeReq time = new CMsg_CTG_ServersTimeReq();
                NetworkMaster.Instance.SendMsg(time);
            }
            else if (fashionState == 2)
            {
                Debug.Log("卸下成功");
                // Same replacement as for equip, but with state 0 and curFashion cleared to 0.
                for (int i = 0; i < PlayerDataCtrl.Instance.fashions.Count; i++)
                {
                    if (PlayerDataCtrl.Instance.fashions[i].m_unFashionID == curItem.curFashionData.FashionID)
                    {
                        SFashionInfo temp = PlayerDataCtrl.Instance.fashions[i];
                        PlayerDataCtrl.Instance.fashions.RemoveAt(i);
                        temp.m_uState = 0;
                        PlayerDataCtrl.Instance.curFashion = 0;
                        PlayerDataCtrl.Instance.fashions.Add(temp);
                    }
                }
				curItem.SetData (curItem.curFashionData.FashionID);
                CMsg_CTG_ServersTimeReq time = new CMsg_CTG_ServersTimeReq();
                NetworkMaster.Instance.SendMsg(time);
            }
        }
    }

    public void CMsg_GTC_BuyFashionReltCallBack(string peerId, CMsg_GTC_BuyFashionRelt message)
    {
        Debug.Log("购买时装回包");
        if (message.m_uResult == 1)
        {
            Debug.Log("购买成功");
            // Adds the fashion from the reply to the player's list, so the following SetData finds
            // it as owned and starts the timer.
            PlayerDataCtrl.Instance.fashions.Add(message.m_sFashion);
			curItem.SetData (curItem.curFashionData.FashionID);
            CMsg_CTG_ServersTimeReq time = new CMsg_CTG_ServersTimeReq();
            NetworkMaster.Instance.SendMsg(time);
        }
        else
        {
            Debug.Log("购买失败");
        }
    }

    public void CMsg_GTC_ServersTimeReltCallBack(string peerId, CMsg_GTC_ServersTimeRelt message)
    {
        // Stored as int; SetTime in FashionItemCtrl reads it.
        serverTime = (int)(message.m_unServersTime);
    }
}
