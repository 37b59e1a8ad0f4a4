/*
 * Shows the player's message list. A server reply of message events becomes MyMessageInfo records,
 * one list row per record, and each record is also sorted by type into a per-tab cache. The All
 * tab asks the server for fresh data. The revenge, befriend and notice tabs redraw only from the
 * caches the last reply filled, after first marking entries done from the public ID lists. Network
 * handlers are registered in Awake and removed in OnDestroy, and a separate chat reply opens a
 * chat box built from the chat fields set on this page.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Page-side copy of one SMessageInfo, built once per entry of an event-list reply and shared by
/// the All row and the matching tab cache.
/// </summary>
public class MyMessageInfo
{
    public int m_ID;
    public int m_msgType;//判定是哪一条

    public int m_type;                               //类型   1:复仇  2:结交  3：通知' 
    public int m_startTime;                          //事件发生时间
    public string m_name1;                           //发生事件角色名
    public string m_name2;                           //目标角色名
    public int m_part1;                              //发生事件角色等级
    public int m_part2;                              //目标等级 
    public int m_part3;                              //发生事件角色头像
    public int m_part4;                              //目标头像
    public bool m_bDone;                             //是否已同意协助结交
    public int m_part5;                              //攻击方精英数
    public int m_part6;                              //防御方精英数

    public MyMessageInfo(SMessageInfo info)
    {
        m_ID = (int)info.m_unMsgID;
        m_msgType = info.m_unMsgType;
        m_type = info.m_uType;
        m_startTime = (int)info.m_unBeginTime;
        m_name1 = info.m_unName1;
        m_name2 = info.m_unName2;
        m_part1 = (int)info.m_unPar1;
        m_part2 = (int)info.m_unPar2;
        m_part3 = (int)info.m_unPar3;
        m_part4 = (int)info.m_unPar4;
        m_part5 = (int)info.m_unPar5;
        m_part6 = (int)info.m_unPar6;

        // Only state 0 or 1 sets m_bDone; any other state leaves it at the default false.
        if (info.m_uState == 0)
        {
            m_bDone = false;
        }
        else if (info.m_uState == 1)
        {
            m_bDone = true;
        }
    }
}

/// <summary>
/// Message page whose rows in m_list are rebuilt from scratch on every reply or tab change.
/// </summary>
public class UI_Message : MWGUIPageMobile
{
	//页签组件
	public Transform planePos;
	public UIRadioBtn m_tabAll;
	public UIRadioBtn m_tabAttack;
	public UIRadioBtn m_tabFriend;
	public UIRadioBtn m_tabSystem;
	
	public UIScrollList m_list;
    public GameObject m_itemMessage;

    public TextMesh m_text;

    public FriendChatBox m_friChatBoxPre;
    FriendChatBox m_friChatBoxd;

    private const int MAXITEMCOUNT = 100;
    /// <summary>
    /// One slot per row position, reused each time the list is rebuilt; row i always goes to slot
    /// i.
    /// </summary>
    private UIListItem[] m_listItemMessage = new UIListItem[MAXITEMCOUNT];

    Dictionary<int, MyMessageInfo> m_dicAll = new Dictionary<int, MyMessageInfo>();
    /// <summary>
    /// Tab caches keyed by message ID; the matching m_lst lists keep arrival order and set the row
    /// order on each tab.
    /// </summary>
    Dictionary<int, MyMessageInfo> m_dicAttack = new Dictionary<int, MyMessageInfo>();
    Dictionary<int, MyMessageInfo> m_dicFriend = new Dictionary<int, MyMessageInfo>();
    Dictionary<int, MyMessageInfo> m_dicSystem = new Dictionary<int, MyMessageInfo>();

    List<int> m_lstAtt = new List<int>();
    List<int> m_lstFri = new List<int>();
    List<int> m_lstSys = new List<int>();

    /// <summary>
    /// Message IDs to flag as done; read when a tab is opened and emptied by every event-list
    /// reply.
    /// </summary>
    public List<int> m_friIDDone = new List<int>();
    public List<int> m_attIDDone = new List<int>();
    public List<int> m_sysIDDone = new List<int>();

    /// <summary>
    /// Whatever these hold when a chat reply arrives is what the new chat box shows.
    /// </summary>
    public string m_chatName;
    public string m_chatTime;
    public int m_chatFriID;

    protected override void Awake()
    {
        base.Awake();

        m_text.text = string.Empty;

        // Registered here and removed through Uninit in OnDestroy, so replies reach this page only
        // while it exists.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_MsgEventlistRelt>(CMsg_GTC_MsgEventlistReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetChatMsgRelt>(CMsg_GTC_GetChatMsgReltCallBack);
    }

    private void CMsg_GTC_GetChatMsgReltCallBack(string peerID, CMsg_GTC_GetChatMsgRelt message)
    {
        // Each chat reply creates a new box under this page at a fixed local position; this method
        // removes no earlier box.
        m_friChatBoxd = Instantiate(m_friChatBoxPre) as FriendChatBox;
        m_friChatBoxd.transform.parent = transform;
        m_friChatBoxd.transform.localPosition = new Vector3(-265f, 80f, -550f);
        m_friChatBoxd.SetData(message.TalkMsg, m_chatName, m_chatTime, m_chatFriID);
    }

    void CMsg_GTC_MsgEventlistReltCallBack(string peerId, CMsg_GTC_MsgEventlistRelt message)
    {
        // Rows, done lists and caches are all reset first, so the page reflects only this reply.
        m_list.ClearList(true);
        m_friIDDone.Clear();
        m_attIDDone.Clear();
        m_sysIDDone.Clear();

        // The tab caches are cleared on every reply, so an empty one leaves no notice in them.
        m_dicAttack.Clear();
        m_dicFriend.Clear();
        m_dicSystem.Clear();

        m_lstAtt.Clear();
        m_lstFri.Clear();
        m_lstSys.Clear();

        if (message.m_ubCount > 0)
        {
            m_text.text = string.Empty;

            for (int i = 0; i < message.m_ubCount; i++)
            {
                MyMessageInfo messageInfo = new MyMessageInfo(message.m_SMessageInfos[i]);

                // Every entry gets a row whatever its type, so types other than 1 to 3 appear only
                // under All.
                m_listItemMessage[i] = m_list.CreateItem(m_itemMessage, i) as UIListItem;
                m_listItemMessage[i].gameObject.layer = LayerMask.NameToLayer("MessageItem");
                m_listItemMessage[i].gameObject.GetComponent<listItem_Message>().SetData(messageInfo);
                m_listItemMessage[i].gameObject.GetComponent<listItem_Message>().m_messagePanel = this;
                m_listItemMessage[i].gameObject.GetComponent<listItem_Message>().planePos = planePos;

                if (message.m_SMessageInfos[i].m_uType == 1)//复仇
                {
                    // The cache keeps the first record for a repeated ID, but the ID list takes
                    // every copy: two entries with ID 5 and type 1 give one cache entry and the
                    // list [5, 5], so the revenge tab draws two rows from the same record.
                    if (!m_dicAttack.ContainsKey(messageInfo.m_ID))
                    {
                        m_dicAttack.Add(messageInfo.m_ID, messageInfo);
                    }

                    m_lstAtt.Add(messageInfo.m_ID);
                }
                else if (message.m_SMessageInfos[i].m_uType == 2)//结交
                {
                    if (!m_dicFriend.ContainsKey(messageInfo.m_ID))
                    {
                        m_dicFriend.Add(messageInfo.m_ID, messageInfo);
                    }

                    m_lstFri.Add(messageInfo.m_ID);
                }
                else if (message.m_SMessageInfos[i].m_uType == 3)//通知
                {
                    if (!m_dicSystem.ContainsKey(messageInfo.m_ID))
                    {
                        m_dicSystem.Add(messageInfo.m_ID, messageInfo);
                    }

                    m_lstSys.Add(messageInfo.m_ID);
                }
            }
        }
        else
        {
            // With no entries, text 580 from TextManager is shown in place of rows.
            m_text.text = TextManager.Instance.GetString(580);
        }
    }

    void SetItemCallBack()
    {

    }

    void Uninit()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_MsgEventlistRelt>(CMsg_GTC_MsgEventlistReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetChatMsgRelt>(CMsg_GTC_GetChatMsgReltCallBack);
    }

    /// <summary>
    /// Redraws the list for one tab. Rows follow lst order and each one looks its record up in dic,
    /// so every ID in lst must be a key of dic, which the reply handler ensures. An empty dic shows
    /// text 580 instead.
    /// </summary>
    void SetListConent(Dictionary<int, MyMessageInfo> dic, List<int> lst)
    {
        m_list.ClearList(true);
        m_text.text = string.Empty;

        if (dic.Count > 0)
        {
            m_text.text = string.Empty;

            for (int i = 0; i < lst.Count; i++)
            {
                m_listItemMessage[i] = m_list.CreateItem(m_itemMessage, i) as UIListItem;
                m_listItemMessage[i].gameObject.layer = LayerMask.NameToLayer("MessageItem");
                m_listItemMessage[i].gameObject.GetComponent<listItem_Message>().SetData(dic[lst[i]]);
                m_listItemMessage[i].gameObject.GetComponent<listItem_Message>().m_messagePanel = this;
            }
        }
        else
        {
            m_text.text = TextManager.Instance.GetString(580);
        }
    }

    protected override void Start()
    {
        base.Start();

        m_tabAll.SetValueChangedDelegate( delegate(IUIObject io) 
        {
            if(m_tabAll.Value)
            {
                // Only the All tab contacts the server; its reply handler then rebuilds all rows
                // and caches.
                NetworkMaster.Instance.SendMsg(new CMsg_CTG_MsgEventlistReq());
            }
        });

        m_tabAttack.SetValueChangedDelegate(delegate(IUIObject io) 
        {
            // Other tabs show cached data from the last reply, with done IDs applied first.
            if(m_tabAttack.Value)
                SetListConent(ChangeDicContent(m_dicAttack, m_attIDDone), m_lstAtt);
        });

        m_tabFriend.SetValueChangedDelegate(delegate(IUIObject io) 
        {
            if(m_tabFriend.Value)
                SetListConent(ChangeDicContent(m_dicFriend, m_friIDDone), m_lstFri);
        });

        m_tabSystem.SetValueChangedDelegate(delegate(IUIObject io) 
        {
            if(m_tabSystem.Value)
                SetListConent(ChangeDicContent(m_dicSystem, m_sysIDDone), m_lstSys);
        });
        
        // Selects All at startup so the page opens on that tab.
        m_tabAll.Value = true;
    }

    /// <summary>
    /// Sets m_bDone on cached records whose ID is in the done list and ignores IDs that are not
    /// cached. It returns the same dictionary it was given, so the change stays in the cache until
    /// the next reply. For example, a done list of [7, 9] with only 7 cached marks record 7 done.
    /// </summary>
    private Dictionary<int, MyMessageInfo> ChangeDicContent(Dictionary<int, MyMessageInfo> dic, List<int> lstFriDone)
    {
        Dictionary<int, MyMessageInfo> dic1 = new Dictionary<int, MyMessageInfo>();
        for (int i = 0; i < lstFriDone.Count; i++)
        {
            if (dic.ContainsKey(lstFriDone[i]))
            {
                dic[lstFriDone[i]].m_bDone = true;
            }
        }
        dic1 = dic;

        return dic1;
    }

    protected override void Update()
    {
        // Adds nothing to the base per-frame update.
        base.Update();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Unregisters both network handlers after the base teardown.
        Uninit();
    }
}
