/*
 * Handles one friend-request message. SetData stores the text, the sender name, the message ID and
 * whether the request was already handled. OK and Refuse send an answer of type 1 or 0; if the
 * request was already handled, they just close the box. The answer result closes the box and
 * raises a tip, and for results 0 to 2 it also marks the list item done. After every answer result
 * a dispose request is sent, and its success adds the message ID to the handled lists.
 */
using UnityEngine;

public class FriRequestBox : MWGUIPageMobile
{
	public UIButton m_btnClose;
	public UIButton m_btnOK;
	public UIButton m_btnRefuse;
	public TextChangeLine m_des;
	int m_msgID;
	string m_name;
	public listItem_Message m_lstItemMessagePanel;
	/// <summary>
	/// True when the message was handled earlier; OK and Refuse then only close the box.
	/// </summary>
	bool m_bDone;

	public TitleTipsDes m_titleTipsPre;
	TitleTipsDes m_titleTips;
	GameObject m_gamobjectTem;
	protected override void Awake ()
	{
		base.Awake ();
		m_des.originalWord = string.Empty;
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_AswerFriendRelt>(CMsg_GTC_AswerFriendReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_MsgDisposeRelt>(CMsg_GTC_MsgDisposeReltCallBack);
	}

	private void CMsg_GTC_MsgDisposeReltCallBack(string peerID, CMsg_GTC_MsgDisposeRelt message)
	{
		// Only result 1 records the ID. m_doMsgIDLst is always updated on that result, and
		// m_friIDDone only when the message panel exists.
		if(message.m_uResult == 1)
		{
			m_lstItemMessagePanel.m_doMsgIDLst.Add(m_msgID);
			if(m_lstItemMessagePanel.m_messagePanel != null)
			{
				m_lstItemMessagePanel.m_messagePanel.m_friIDDone.Add(m_msgID);
			}
		}
	}

	/// <summary>
	/// Raises a tip with the given text ID and destroys the previous tip from this box, so at most
	/// one of its tips exists.
	/// </summary>
	private void SetTitle(int excelPos)
	{
		if(m_gamobjectTem != null)
		{
			Destroy(m_gamobjectTem);
		}
		m_titleTips = Instantiate(m_titleTipsPre) as TitleTipsDes;
		m_titleTips.transform.position = new Vector3(0, 0, 5100);
		m_titleTips.m_des.text = TextManager.Instance.GetString(excelPos);
		m_gamobjectTem = m_titleTips.gameObject;
	}

	private void CMsg_GTC_AswerFriendReltCallBack(string peerId, CMsg_GTC_AswerFriendRelt message)
	{
		// The box closes before the result is checked, so every result ends it, including values
		// no branch handles.
		gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);

		// Results 0, 1 and 2 settle the request. The list item hides its do and look buttons and
		// shows the done picture, and the ID goes onto the message panel when one exists.
		if(message.m_uResult == 1)
		{
			SetTitle(607);
			if(m_lstItemMessagePanel.m_messagePanel != null)
			{
				m_lstItemMessagePanel.m_messagePanel.m_friIDDone.Add(m_msgID);
			}
			m_lstItemMessagePanel.m_objBtnDo.SetActive(false);
			m_lstItemMessagePanel.m_objBtnLook.SetActive(false);
			m_lstItemMessagePanel.m_picDone.SetActive(true);
		}
		else if(message.m_uResult == 0)
		{
			SetTitle(539);
			if(m_lstItemMessagePanel.m_messagePanel != null)
			{
				m_lstItemMessagePanel.m_messagePanel.m_friIDDone.Add(m_msgID);
			}
			m_lstItemMessagePanel.m_objBtnDo.SetActive(false);
			m_lstItemMessagePanel.m_objBtnLook.SetActive(false);
			m_lstItemMessagePanel.m_picDone.SetActive(true);
		}
		else if(message.m_uResult == 2)
		{
			SetTitle(608);
			if(m_lstItemMessagePanel.m_messagePanel != null)
			{
				m_lstItemMessagePanel.m_messagePanel.m_friIDDone.Add(m_msgID);
			}
			m_lstItemMessagePanel.m_objBtnDo.SetActive(false);
			m_lstItemMessagePanel.m_objBtnLook.SetActive(false);
			m_lstItemMessagePanel.m_picDone.SetActive(true);
		}
		else if(message.m_uResult == 3)
		{	
			SetTitle(610);
		}
		else if(message.m_uResult == 4)
		{	
			SetTitle(612);
		}
		else if(message.m_uResult == 5)
		{	
			SetTitle(613);
		} 
		else if(message.m_uResult == 6)
		{	
			SetTitle(611);
		}

		// Sent for every answer result, including 3 to 6 and values with no branch.
		CMsg_CTG_MsgDisposeReq req = new CMsg_CTG_MsgDisposeReq();
		req.m_unMsgID = (uint)m_msgID;
		NetworkMaster.Instance.SendMsg(req);	
	}

	/// <summary>
	/// Stores what the buttons need: m_msgID and m_name go into each answer request, and done
	/// decides whether a request is sent at all.
	/// </summary>
	public void SetData(string des,string name,int msgID,bool done)
	{
		m_bDone = done;
		m_des.originalWord = des;
		m_des.isChangeLine = true;
		m_name = name;
		m_msgID = msgID;
	}
	protected override void Start ()
	{
		base.Start ();

		m_btnOK.SetValueChangedDelegate((IUIObject io) =>
		 {
			MusicCtrl1.Instance.PlayButtonSound();
			if(m_bDone == false)
			{
				CMsg_CTG_AswerFriendReq req = new CMsg_CTG_AswerFriendReq();
				req.m_unMsgID = (uint)m_msgID;
				req.m_szRoleName = m_name;
				req.m_unType = 1;
				NetworkMaster.Instance.SendMsg(req);
			}
			else
			{
				gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
			}
		 }
		);

		m_btnRefuse.SetValueChangedDelegate((IUIObject io) =>
		 {
			MusicCtrl1.Instance.PlayButtonSound();
			if(m_bDone == false)
			{
				CMsg_CTG_AswerFriendReq req = new CMsg_CTG_AswerFriendReq();
				req.m_unMsgID = (uint)m_msgID;
				req.m_szRoleName = m_name;
				req.m_unType = 0;
				NetworkMaster.Instance.SendMsg(req);
			}
			else
			{
				gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
			}

		 }
		);

		m_btnClose.SetValueChangedDelegate((IUIObject io) =>
		 {  
			MusicCtrl1.Instance.PlayButtonSound();
			gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
		 }
		);
	}

	protected override void Update ()
	{
		base.Update ();
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();

		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_AswerFriendRelt>(CMsg_GTC_AswerFriendReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_MsgDisposeRelt>(CMsg_GTC_MsgDisposeReltCallBack);
	}
}
