/*
 * Shows one row of a points-exchange list. SetData fills the name, description, icon, point cost
 * and quantity from the convert and item tables, and the row's button sends an exchange request
 * for its ID. Every row registers for exchange results in Start and unregisters in OnDestroy, so
 * each row receives every result. The static m_curID, set by whichever row last sent a request,
 * decides which row reacts. On success the row marks itself exchanged and asks for a points
 * refresh, and Update reapplies the button look from m_bExchanged every frame.
 */
using UnityEngine;

public class listItem_Exchange : MWGUIPageMobile 
{
	public UIButton m_btnExchange;
	public TextMesh m_name;
	public TextMesh m_count;
	public UIPicture m_exchange;
	public UIPicture m_exchanged;
	
	public TextMesh m_needJiFen;
	public TextMesh m_needJiFenText;
	public TextMesh m_des;
	private UIPicture m_itemIcon;
	private int m_uID;
	public Transform m_itemP;
	private bool m_bExchanged;
	/// <summary>
	/// Shared by all rows, so only the row whose request was sent last matches it.
	/// </summary>
	public static int m_curID;
	public UI_Challenge m_ChallengePanel ;
	/// <summary>
	/// Prefab slots filled in order by SetItemIcon's icon-ID mapping: 31 slots, indices 0 to 30.
	/// </summary>
	public UIPicture[] m_itemIconP = new UIPicture[31];
	// Use this for initialization
	protected override void Start()
	{
		base.Start();
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ConvertIntegralRelt>(CMsg_GTC_ConvertIntegralReltCallBack));
		// Each click sends this row's ID, then records it as the pending request in m_curID.
		m_btnExchange.SetValueChangedDelegate((io)=>{
				MusicCtrl1.Instance.PlayButtonSound();
				CMsg_CTG_ConvertIntegralReq m=new CMsg_CTG_ConvertIntegralReq();
				m.m_unItemID=(uint)m_uID;
				NetworkMaster.Instance.SendMsg(m);
				m_curID=m_uID;
				
			});
	}
	
	void CMsg_GTC_ConvertIntegralReltCallBack(string peerId, CMsg_GTC_ConvertIntegralRelt message)
	{
		if(message.m_uResult==0)
		{//兑换失败
			// Every row gets this result, and this check lets only the requesting row act.
			if(m_curID==m_uID)
			{
				// Update applies m_bExchanged every frame, so this look also stays while
				// m_bExchanged is false.
				SetBtnState(false);
				m_ChallengePanel.SetExchangeFailedDes();
				
			}
		}
		else if(message.m_uResult==1)
		{//兑换成功
			if(m_curID==m_uID)
			{
				// From the next frame, Update disables the button and shows the exchanged picture.
				m_bExchanged=true;
				m_ChallengePanel.SetExchangeSucessDes();
				//刷新积分
				CMsg_CTG_RefreshIntegralReq m=new CMsg_CTG_RefreshIntegralReq();
				NetworkMaster.Instance.SendMsg(m);
			}			
		}
		else if(message.m_uResult==2)
		{//  积分不足
			if(m_curID==m_uID)
			{
				m_ChallengePanel.SetExchangeIntergralDes();
			}
		}
	}
	
	void SetBtnState(bool bExchanged)
	{
		if(bExchanged)
		{
			m_btnExchange.controlIsEnabled=false;
			m_exchange.Hide(true);
			m_exchanged.Hide(false);
		}
		else
		{
			m_btnExchange.controlIsEnabled=true;
			m_exchange.Hide(false);
			m_exchanged.Hide(true);
		}
	}
	
	public void  SetItemIcon(int itemID)
	{
		// Destroys the earlier icon so repeated SetData calls don't stack icons.
		if(m_itemIcon!=null)
		{
			Object.Destroy(m_itemIcon.gameObject);
		}
		// Maps icon IDs to prefab slots in ascending order. For example, 0 goes to slot 0, 3001 to
		// slot 4 and 20010 to slot 30.
		switch(itemID)
		{
		case 0:
			m_itemIcon=Instantiate(m_itemIconP[0]) as UIPicture;
			break;
		case 1:
			m_itemIcon=Instantiate(m_itemIconP[1]) as UIPicture;
			break;
		case 1001:
			m_itemIcon=Instantiate(m_itemIconP[2]) as UIPicture;
			break;
		case 2001:
			m_itemIcon=Instantiate(m_itemIconP[3]) as UIPicture;
			break;
		case 3001:
			m_itemIcon=Instantiate(m_itemIconP[4]) as UIPicture;
			break;
		case 3002:
			m_itemIcon=Instantiate(m_itemIconP[5]) as UIPicture;
			break;
		case 3003:
			m_itemIcon=Instantiate(m_itemIconP[6]) as UIPicture;
			break;
		case 3004:
			m_itemIcon=Instantiate(m_itemIconP[7]) as UIPicture;
			break;
		case 3005:
			m_itemIcon=Instantiate(m_itemIconP[8]) as UIPicture;
			break;
		case 3006:
			m_itemIcon=Instantiate(m_itemIconP[9]) as UIPicture;
			break;
		case 4001:
			m_itemIcon=Instantiate(m_itemIconP[10]) as UIPicture;
			break;
		case 5001:
			m_itemIcon=Instantiate(m_itemIconP[11]) as UIPicture;
			break;
		case 6001:
			m_itemIcon=Instantiate(m_itemIconP[12]) as UIPicture;
			break;
		case 7001:
			m_itemIcon=Instantiate(m_itemIconP[13]) as UIPicture;
			break;
		case 7002:
			m_itemIcon=Instantiate(m_itemIconP[14]) as UIPicture;
			break;
		case 7003:
			m_itemIcon=Instantiate(m_itemIconP[15]) as UIPicture;
			break;
		case 7004:
			m_itemIcon=Instantiate(m_itemIconP[16]) as UIPicture;
			break;
		case 7005:
			m_itemIcon=Instantiate(m_itemIconP[17]) as UIPicture;
			break;
		case 9001:
			m_itemIcon=Instantiate(m_itemIconP[18]) as UIPicture;
			break;
		case 10001:
			m_itemIcon=Instantiate(m_itemIconP[19]) as UIPicture;
			break;
		case 10002:
			m_itemIcon=Instantiate(m_itemIconP[20]) as UIPicture;
			break;
		case 20001:
			m_itemIcon=Instantiate(m_itemIconP[21]) as UIPicture;
			break;
		case 20002:
			m_itemIcon=Instantiate(m_itemIconP[22]) as UIPicture;
			break;
		case 20003:
			m_itemIcon=Instantiate(m_itemIconP[23]) as UIPicture;
			break;
		case 20004:
			m_itemIcon=Instantiate(m_itemIconP[24]) as UIPicture;
			break;
		case 20005:
			m_itemIcon=Instantiate(m_itemIconP[25]) as UIPicture;
			break;
		case 20006:
			m_itemIcon=Instantiate(m_itemIconP[26]) as UIPicture;
			break;
		case 20007:
			m_itemIcon=Instantiate(m_itemIconP[27]) as UIPicture;
			break;
		case 20008:
			m_itemIcon=Instantiate(m_itemIconP[28]) as UIPicture;
			break;
		case 20009:
			m_itemIcon=Instantiate(m_itemIconP[29]) as UIPicture;
			break;
		case 20010:
			m_itemIcon=Instantiate(m_itemIconP[30]) as UIPicture;
			break;
		}
		// The icon is put on the Challenge layer and placed at the parent's origin, one unit
		// forward on z.
		m_itemIcon.gameObject.layer=LayerMask.NameToLayer("Challenge");
		m_itemIcon.transform.parent=m_itemP.transform;
		m_itemIcon.transform.localPosition=new Vector3(0,0,-1);
	}
	
	public void SetData(int itemID,bool bExchanged)
	{
		m_uID=itemID;
		m_bExchanged=bExchanged;
		
		// itemID keys the convert table, whose itemType field names the item template used for
		// icon, name and description.
		ConvertItemTemplate data=DataManager.GetConvertItemTplt((uint)itemID);
		
		ItemTemplate Item=DataManager.GetItemTplt(data.itemType);
		SetItemIcon((int)Item.IconId);
		m_name.text=TextManager.Instance.GetString((int)Item.ItemName);
		m_des.text=TextManager.Instance.GetString((int)Item.ItemDecribe);
		// Text ID 32 is the label beside the point cost.
		m_needJiFenText.text=TextManager.Instance.GetString(32);
		m_needJiFen.text=data.integral.ToString();
		m_count.text=data.itemNum.ToString();
	}
	
	// Update is called once per frame
	protected override void Update () 
	{
		base.Update();
		SetBtnState(m_bExchanged);
	}
	protected override void OnDestroy()
	{
		base.OnDestroy();
		// Pairs with the registration in Start so results stop reaching a destroyed row.
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ConvertIntegralRelt>(CMsg_GTC_ConvertIntegralReltCallBack));
	}
}
