/*
 * Lets the player pick a friend to help against an enemy. Awake requests the friend list; the
 * reply rebuilds the scroll list, with each item's data set to that friend's role ID. The
 * selection is held in m_curSelID, where 0 means none, and Update keeps OK disabled until it is
 * nonzero. OK sends a help request with the message ID and enemy ID from SetData plus the selected
 * role ID. The help result raises a tip and closes either the page or the box.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendAttBox : MWGUIPageMobile
{
    public UIScrollList m_list;
    const int MAXITEMCOUNT = 50;
    public GameObject m_itemFriendAtt;
    /// <summary>
    /// Item slots indexed by friend position. A friend list longer than MAXITEMCOUNT (50) would
    /// index past the end of this array.
    /// </summary>
    UIListItem[] m_listItemFriendAtt = new UIListItem[MAXITEMCOUNT];
    public UIButton m_btnOK;
    public UIButton m_btnCancle;
    int m_curSelID = 0;
	List<SFriendInfo> m_friendList = new List<SFriendInfo>();
	int m_msgID;

	public TitleTipsDes m_titleTipsPre;
	TitleTipsDes m_titleTips;
	GameObject m_gamobjectTem;
	int m_enemyID;

    protected override void Awake()
    {
        base.Awake();
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_FriendHelpRelt>(CMsg_GTC_FriendHelpReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_FriendListRelt>(CMsg_GTC_FriendListReltCallBack);

        CMsg_CTG_FriendListReq req = new CMsg_CTG_FriendListReq();
        // Sent during Awake, so the reply may arrive before or after SetData; building the list
        // does not use SetData's values.
        NetworkManager.GetInstanceGS().SendMsg(req, true);
    }

	private void CMsg_GTC_FriendListReltCallBack(string peerId, CMsg_GTC_FriendListRelt message)
	{
			// Only the first m_ubCount entries of the message array are copied.
			m_friendList.Clear();
			for(int i=0; i<message.m_ubCount; i++)
			{
				m_friendList.Add(message.m_stFriendList[i]);
			}
			
			SetList();
	}

	private void CMsg_GTC_FriendHelpReltCallBack(string peerId, CMsg_GTC_FriendHelpRelt message)
	{
		// Result 1 closes through Close(); results 0 and 2 to 5 each pick their own tip text. Any
		// result other than 1 closes the box through ShowBoxActions, including values with no tip.
		if(message.m_uResult == 1)
		{
			Close();
			SetTitle(562);
		}
		else if(message.m_uResult == 0)
		{
			SetTitle(826);
		}
		else if(message.m_uResult == 2)
		{
			SetTitle(59);
		}
		else if(message.m_uResult == 3)
		{
			SetTitle(58);
		}
		else if(message.m_uResult == 4)
		{
			SetTitle(57);
		}
		else if(message.m_uResult == 5)
		{
			SetTitle(831);
		}
		
		if(message.m_uResult != 1)
		{
			gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
		}
	}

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

	public void SetData(int msgID, int enemyID)
	{
		m_msgID = msgID;
		m_enemyID= enemyID;
	}

    void SetList()
    {
        
		// Removes the existing items before rebuilding, and each new item's selection marker
		// starts at 0.
		m_list.ClearList(true);

		if(m_friendList.Count > 0)
		{ 
			for(int i=0; i<m_friendList.Count; i++)
			{
				m_listItemFriendAtt[i] = m_list.CreateItem(m_itemFriendAtt, i) as UIListItem;
				m_listItemFriendAtt[i].data = (int)m_friendList[i].m_unRoleID;
				m_listItemFriendAtt[i].gameObject.GetComponent<listItem_FriendAtt>().SetData(m_friendList[i]);
				m_listItemFriendAtt[i].gameObject.GetComponent<listItem_FriendAtt>().SetSelID = 0;
			}
		}
    }

    /// <summary>
    /// Toggles the selection. Example: with 1201 selected, clicking 1201 again gives 0, while
    /// clicking 1305 gives 1305. Every item is then given the new ID.
    /// </summary>
    void SetItemCallBack()
    {
        if (m_curSelID == (int)m_list.SelectedItem.Data)
        {
            m_curSelID = 0;

        }
        else
        {
            
            m_curSelID = (int)m_list.SelectedItem.Data;

        }

		for(int i=0; i<m_friendList.Count; i++)
		{
			m_listItemFriendAtt[i].gameObject.GetComponent<listItem_FriendAtt>().SetSelID = m_curSelID;
		}
    }
    protected override void Start()
    {
        base.Start();
        m_btnOK.SetValueChangedDelegate((IUIObject io) =>
        {
			MusicCtrl1.Instance.PlayButtonSound();
			CMsg_CTG_FriendHelpReq req = new CMsg_CTG_FriendHelpReq();
			req.m_unMsgID = (uint)m_msgID;
			req.m_unRoleID = (uint)m_curSelID;
			req.m_unRoleID1 = (uint)m_enemyID;
			NetworkMaster.Instance.SendMsg(req);
			// Both buttons set the tagged plane's local z to -11 and keep its x and y.
			GameObject obj = GameObject.FindGameObjectWithTag("AsMessagePlane");
			Vector3 vec = obj.transform.localPosition;
			obj.transform.localPosition = new Vector3(vec.x, vec.y, -11f);

        });

        m_btnCancle.SetValueChangedDelegate((IUIObject io) =>
        {
			MusicCtrl1.Instance.PlayButtonSound();
			GameObject obj = GameObject.FindGameObjectWithTag("AsMessagePlane");
			Vector3 vec = obj.transform.localPosition;
			obj.transform.localPosition = new Vector3(vec.x, vec.y, -11f);

            this.gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
            
        });
    }
    protected override void Update()
    {
        base.Update();

		// A role ID of 0 counts as no selection, so OK cannot send a help request without a chosen
		// friend.
		if(m_curSelID == 0)
		{
			m_btnOK.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		else
		{
			m_btnOK.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
    }
	protected override void OnDestroy ()
	{
		base.OnDestroy ();

		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_FriendHelpRelt>(CMsg_GTC_FriendHelpReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_FriendListRelt>(CMsg_GTC_FriendListReltCallBack);
	}
}
