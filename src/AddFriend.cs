/*
 * Runs the add-friend page. It asks the server for a list of players, shows them as list rows, and
 * searches for one player by name. Handlers are registered in Awake and removed in OnDestroy
 * through Uninit. Each server reply rebuilds part of the page. The list reply rebuilds the rows,
 * and the search reply replaces the single result item. Update keeps the name input within a width
 * budget every frame and copies it to realString, which the search button then checks and sends.
 * It also shows a search-failure message for about two seconds.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using UnityEngine;

public class AddFriend : MWGUIPageMobile
{
	private const int MAXITEMCOUNT = 20;

	public UIRadioBtn m_tabAdd;
	public UIButton m_btnReturn;
	public UIButton m_btnSerch;
	public UIScrollList m_list;
	public GameObject m_addFriendItem;
	public TextMesh m_text;
	public TextShower m_inputName;
	public TextMesh m_textSerRelt;

	private float m_time;
	private bool m_bSerFailed;
	public SerItem_AddFriend m_serItemAddFriendPre;
	private SerItem_AddFriend m_serItemAddFriend;
	private GameObject m_objSerFri;
	/// <summary>
	/// Holds the row objects by position, with room for MAXITEMCOUNT rows.
	/// </summary>
	private UIListItem[] m_lstItemAddFriend = new UIListItem[MAXITEMCOUNT];
	/// <summary>
	/// Stores the entry count from the last refresh that built the extra trailing row.
	/// SetItemCallBack uses it to recognise that row.
	/// </summary>
	private int m_iCallBack;
	private Dictionary<int, AddFriendInfo> m_dicAddFriend = new Dictionary<int, AddFriendInfo>();
	/// <summary>
	/// Keeps the server's order of role IDs, including any repeats. m_dicAddFriend keeps one info
	/// per ID, so a repeated ID shows the first info it received.
	/// </summary>
	private List<int> m_lstID = new List<int>();

    protected override void Awake()
    {
        base.Awake();
		m_text.text = string.Empty;
		m_textSerRelt.text = string.Empty;

		//清空输入信息
		m_inputName.textMesh.text = string.Empty;

		// These registrations are paired with the removals in Uninit, which OnDestroy calls.
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_RefreshListRelt>(CMsg_GTC_RefreshListReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_AddFriendRelt>(CMsg_GTC_AddFriendReltCallBack);
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_FindPlayerRelt>(CMsg_GTC_FindPlayerReltCallBack);

		//打开添加好友界面时发送请求好友列表消息
		CMsg_CTG_RefreshListReq msg = new CMsg_CTG_RefreshListReq();
		NetworkMaster.Instance.SendMsg(msg);
    }

	private void CMsg_GTC_FindPlayerReltCallBack(string peerID, CMsg_GTC_FindPlayerRelt message)
	{
		// A role ID of 0 means nothing was found. Update shows a failure message while this flag
		// is set.
		if (message.m_result.m_unRoleID == 0)
		{
			m_bSerFailed = true;
		}
		else
		{
			m_bSerFailed = false;

			m_text.text = string.Empty;
			m_textSerRelt.text = string.Empty;
			m_list.ClearList (true);

			// Destroys the previous result first, so at most one search result item exists at a
			// time.
			if(m_objSerFri != null)
			{
				Destroy(m_objSerFri);
			}

			m_serItemAddFriend = Instantiate(m_serItemAddFriendPre) as SerItem_AddFriend;
			m_serItemAddFriend.transform.parent = transform;
			m_serItemAddFriend.transform.localPosition = new Vector3(0, 105, 300);
			m_objSerFri = m_serItemAddFriend.gameObject;

			m_serItemAddFriend.SetData(message.m_result);
		}
	}

	private void CMsg_GTC_AddFriendReltCallBack(string peerId, CMsg_GTC_AddFriendRelt message)
	{
		if (message.m_byResult == 1)
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(562), true);
		}
		if (message.m_byResult == 0)
		{
			Debuger.Deb.LogWarning("GTC_AddFriendRelt_Failed");
		}
		if (message.m_byResult == 2)
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(608), true);
		}
		if(message.m_byResult == 3)
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(610), true);
		}
		if(message.m_byResult == 4)
		{
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(612), true);
		}
	}

	/// <summary>
	/// Rebuilds every row from the server list, in the order the server sent it.
	/// </summary>
	private void CMsg_GTC_RefreshListReltCallBack(string peerId, CMsg_GTC_RefreshListRelt message)
	{
		m_list.ClearList (true);

		if (message.m_ubCount > 0)
		{
			m_text.text = string.Empty;

			m_dicAddFriend.Clear();
			m_lstID.Clear();
			
			for (int i = 0; i < message.m_ubCount; i++)
			{
				m_lstID.Add((int)message.m_stFriendList[i].m_unRoleID);
				AddFriendInfo info = new AddFriendInfo(message.m_stFriendList[i]);

				if (!m_dicAddFriend.ContainsKey((int)message.m_stFriendList[i].m_unRoleID))
				{
					m_dicAddFriend.Add((int)message.m_stFriendList[i].m_unRoleID, info);
				}
			}

			// With 4 or more entries, one extra row is built after the real ones. It holds an
			// empty info and the flag true. For example, a count of 5 builds rows 0 to 5 with data
			// 1 to 6 and sets m_iCallBack to 5.
			if (message.m_ubCount >= 4)
			{
				for (int i = 0; i <= message.m_ubCount; i++)
				{
					m_lstItemAddFriend[i] = m_list.CreateItem(m_addFriendItem, i) as UIListItem;
					//挂入数据方便回调被选中信息
					m_lstItemAddFriend[i].data = i + 1;

					if (i == message.m_ubCount)
					{
						m_iCallBack = message.m_ubCount;
						AddFriendInfo info = new AddFriendInfo();
						m_lstItemAddFriend[i].gameObject.GetComponent<listItem_AddFriend>().SetData(info, true);
					}
					else
					{
						m_lstItemAddFriend[i].gameObject.GetComponent<listItem_AddFriend>().SetData(m_dicAddFriend[m_lstID[i]], false);
					}
				}
			}
			else
			{
				for (int i = 0; i < message.m_ubCount; i++)
				{
					m_lstItemAddFriend[i] = m_list.CreateItem(m_addFriendItem, i) as UIListItem;
					//挂入数据方便回调被选中信息
					m_lstItemAddFriend[i].data = i + 1;
					m_lstItemAddFriend[i].gameObject.GetComponent<listItem_AddFriend>().SetData(m_dicAddFriend[m_lstID[i]], false);

					m_lstItemAddFriend[i].gameObject.GetComponent<listItem_AddFriend>().SetData(m_dicAddFriend[m_lstID[i]], false);
				}
			}
		}
		else
		{
			m_text.text = TextManager.Instance.GetString(594);
		}
	}

	/// <summary>
	/// The extra row's data is m_iCallBack + 1. In the count-5 example, selecting the row whose
	/// data is 6 requests a fresh list.
	/// </summary>
	private void SetItemCallBack()
	{
		//如果点中是加按钮，则重新刷新列表
		if ((int)(m_list.SelectedItem.Data) == m_iCallBack + 1)
		{
			CMsg_CTG_RefreshListReq msg = new CMsg_CTG_RefreshListReq();
			NetworkMaster.Instance.SendMsg(msg);
		}
	}

	void Uninit()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_RefreshListRelt>(CMsg_GTC_RefreshListReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_AddFriendRelt>(CMsg_GTC_AddFriendReltCallBack);
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_FindPlayerRelt>(CMsg_GTC_FindPlayerReltCallBack);
	}

    protected override void Start()
    {
        base.Start();
		m_tabAdd.Value = true;

		// Closes the page and asks for the friend list again. It also removes a search result item
		// that is still open.
		m_btnReturn.SetValueChangedDelegate( delegate(IUIObject io)
        {
			MusicCtrl1.Instance.PlayButtonSound();
            Close();

			//关闭界面时重新发送请求刷新
			CMsg_CTG_FriendListReq msg = new CMsg_CTG_FriendListReq();
			NetworkMaster.Instance.SendMsg(msg);

			//如果搜索界面空打开，关闭界面时删除
			if (m_objSerFri != null)
			{
				Destroy(m_objSerFri);
			}
        });

		m_btnSerch.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();

			// Checks run in order: empty after trimming, then a space in the displayed text, then
			// the player's own name. Only a name that passes all three is sent.
			if (m_inputName.realString.Trim() == string.Empty)
			{
				GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(16), true);
			}
			else
			{
				//检测空格
				if(CheckSpaceStr(m_inputName.textMesh.text))
				{
					GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(17), true);
				}
				else if(m_inputName.realString == PlayerDataCtrl.Instance.m_strName)
				{
					GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(827), true);
				}
				else
				{
					CMsg_CTG_FindPlayerReq msg = new CMsg_CTG_FindPlayerReq();
					msg.m_szRoleName = m_inputName.realString;
					NetworkMaster.Instance.SendMsg(msg);
				}
			}
		});
    }

	//检测汉字个数
	private int CheckStringChinese2(string str)
	{
		int count = 0;
		char[] achar = str.ToCharArray();
		
		for (int i = 0; i < achar.Length; i++)
		{
			// Counts characters in the range 0x4E00 to 0x9FBB, the CJK range this file treats as
			// Chinese.
			if (achar[i] >= 0x4e00 && achar[i] <= 0x9FBB)
			{
				count += 1;
			}
		}
		
		return count;
	}

	//检测是否有汉字
	private bool CheckNoChinese(string str)
	{
		bool hasNoChinese = false;
		char[] achar = str.ToCharArray();
		
		for (int i = 0; i < achar.Length; i++)
		{
			if (achar[i] < 0x4e00 && achar[i] > 0x9FBB)
			{
				hasNoChinese = true;
			}
		}
		
		return hasNoChinese;
	}

	//检测全汉字
	private bool CheckAllChinese(string str)
	{
		bool bAllChinese = true;
		char[] achar = str.ToCharArray();

		for (int i = 0; i < achar.Length; i++)
		{
			// The pattern is applied to one character at a time, so it matches only when that
			// character is in the CJK range.
			if (!Regex.IsMatch(achar[i].ToString(), @"[\u4e00-\u9fbb]+$"))
				bAllChinese = false;
		}

		return bAllChinese;
	}

	//正则检测
	private bool CheckStrChiReg(string str)
	{
		bool bChinese = false;

		if (Regex.IsMatch(str, @"[\u4e00-\u9fbb]+$"))
			bChinese = true;

		return bChinese;
	}

	//长度检测
	private string Check12StrReg(string str)
	{
		StringBuilder sb = new StringBuilder();

		int count = 0;

		char[] achar = str.ToCharArray();
		for (int i = 0; i < achar.Length; i++)
		{
			if (count < 12)
			{
				if (!Regex.IsMatch(achar[i].ToString(), @"[\u4e00-\u9fbb]+$"))
				{
					count++;
				}
				else
				{
					count += 2;
				}
				
				if (count <= 12)
				{
					sb.Append(achar[i]);
				}
			}
		}

		return sb.ToString();
	}

	//检测空格
	private bool CheckSpaceStr(string str)
	{
		bool bSpace = false;

		Regex regex = new Regex(@" ");
		if(regex.IsMatch(str))
		{
			bSpace = true;
		}

		return bSpace;
	}

	protected override void Update()
	{
		base.Update();

		string str = m_inputName.textMesh.text;
		byte[] bytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(str);

		// Trimming runs only when the text's byte count in the default encoding is above 12.
		if(System.Text.Encoding.Default.GetByteCount(str) > 12)
		{
			//如果没有汉字
			if(CheckStringChinese2(str) == 0)
			{
				// With no CJK characters, the text keeps its first 12 characters.
				string text = System.Text.Encoding.UTF8.GetString(bytes).Substring(0, Math.Min(12, str.Length));
				byte[] textBytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(text);
				m_inputName.textMesh.text = System.Text.Encoding.UTF8.GetString(textBytes);
			}
			else if(CheckAllChinese(str))
			{
				// With only CJK characters, it keeps its first 6, which matches the budget of 12
				// at 2 per character.
				string text = System.Text.Encoding.UTF8.GetString(bytes).Substring(0, Math.Min(6, str.Length));
				byte[] textBytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(text);
				m_inputName.textMesh.text = System.Text.Encoding.UTF8.GetString(textBytes);
			}
			else
			{
				// Mixed text goes through the width budget in Check12StrReg.
				string text = Check12StrReg(System.Text.Encoding.UTF8.GetString(bytes));
				byte[] textBytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(text);
				m_inputName.textMesh.text = System.Text.Encoding.UTF8.GetString(textBytes);
			}
		}

		// The search button reads realString, so it always sees the trimmed text from this frame.
		m_inputName.realString = m_inputName.textMesh.text;

		//搜索失败中字
		if (m_bSerFailed)
		{
			// The message stays up while the accumulated time is 2 seconds or less. After that the
			// flag and timer reset, so a later failed search shows the message again for its full
			// time.
			m_time += Time.deltaTime;
			if (m_time <= 2)
			{
				m_text.text = string.Empty;
				m_textSerRelt.text = TextManager.Instance.GetString(508);
			}
			else
			{
				m_bSerFailed = false;
				m_time = 0;
                m_textSerRelt.text = string.Empty;
			}
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		// Removes the handlers registered in Awake.
		Uninit();
	}
}
