/*
 * Fills in one row of a message list and opens the matching detail popup when the row's buttons
 * are pressed. SetData must run first: it stores the message id, type, names, time text and full
 * description in fields, sets the labels and head picture, and picks which buttons show. Start
 * wires the two buttons to InitMsgBox, which reads those fields to pick a popup prefab by message
 * type, or, for type 18, to send two network requests. Update watches the shared m_doMsgIDLst
 * every frame and switches the row to its handled look once this message's id shows up there.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class listItem_Message : MWGUIPageMobile {
    public UIButton m_btnDo;
    public TextMesh m_name;
    public TextChangeLine m_des;
    public UIPicture m_head1;
    public UIPicture m_head2;
    public UIPicture m_head3;
    public plunderBox m_plunderBoxPre;
    /// <summary>
    /// Each m_xxxBox field holds the last popup made from its matching prefab, and gets a new one
    /// on each button press.
    /// </summary>
    private plunderBox m_plunderBox = null;
    private MyMessageInfo m_info = null;
    public athleticsBox m_athleticsBoxPre;
    private athleticsBox m_athleticsBox = null;
    public helpAttBox m_helpAttBoxPre;
    private helpAttBox m_helpAttBox = null;
    public FriRequestBox m_FriRequestBoxPre;
    private FriRequestBox m_FriRequestBox = null;
    private int m_msgType = 0;
    /// <summary>
    /// Full, untruncated description. The list label may show a shortened copy, but the popups get
    /// this text.
    /// </summary>
    private string m_desStr;
    private string m_nameStr;
    private int m_msgID;
    public commonBox m_comonBoxPre;
    private commonBox m_commonBox = null;
    public UI_Message m_messagePanel;
    /// <summary>
    /// Taken from m_part3 for message types 8, 9 and 10 only, and passed on to the plunder and
    /// help-attack popups.
    /// </summary>
    private int m_enemyID;
    private string m_strTime;
    private int m_friID;
    /// <summary>
    /// Ids of messages already handled. Update compares them with m_msgID, SetData clears the list,
    /// and InitMsgBox adds to it for type 18.
    /// </summary>
    public List<int> m_doMsgIDLst = new List<int>();

    public UIButton m_btnLook;
    public GameObject m_picDone;
    public GameObject m_objBtnDo;
    public GameObject m_objBtnLook;
    public Transform planePos;
    private Transform windowAnchor;
    /// <summary>
    /// Copy of info.m_type. It picks the head picture and is passed on to commonBox.
    /// </summary>
    private int whichType;

	// Use this for initialization
	void Start () {
        windowAnchor = GameObject.Find("WindowAnchor").transform;

        // Puts the do button on the "MessageItem" layer, so that layer must exist in the project's
        // layer settings.
        m_btnDo.gameObject.layer = LayerMask.NameToLayer("MessageItem");
        // The do button opens the popup with done = false, and the look button opens the same
        // popup with done = true.
        m_btnDo.SetValueChangedDelegate((io) =>
        {
            MusicCtrl1.Instance.PlayButtonSound();
            InitMsgBox(m_msgType, false);            
        });
        m_btnLook.SetValueChangedDelegate((io) => 
        {
            MusicCtrl1.Instance.PlayButtonSound();
            InitMsgBox(m_msgType, true);
        });
	}

    /// <summary>
    /// Picks the popup from the message type; the done flag says whether the message is already
    /// handled. Each popup case builds the prefab at the window anchor, parents it to this row's
    /// grandparent, copies the anchor's localPosition, and gives it a back-reference to this row.
    /// Any type not listed does nothing.
    /// </summary>
    void InitMsgBox(int type,bool done)
    {
        switch (type)
        {
            case 1:
            case 6:
            case 7:
            case 11:
            case 12:
            case 13:
            case 14:
            case 16:
            case 17:
            case 19:
            case 20:
            case 21:
            case 22:
            case 25:
            case 26:
            case 27:
            case 28:
                {
                    CheckFindWindowAnchor();
                    
                    m_commonBox = Instantiate(m_comonBoxPre, windowAnchor.position, Quaternion.identity) as commonBox;
                    // Setting the parent keeps the world position, so the next line resets
                    // localPosition against the new parent.
                    m_commonBox.transform.parent = this.transform.parent.parent;
                    m_commonBox.transform.localPosition = windowAnchor.localPosition;

                    m_commonBox.m_lstItemMessagePanel = this;
                    m_commonBox.SetData(m_desStr,m_msgID,done,whichType);
                }
                break;
            case 2:
            case 3:
            case 4:
            case 5:
                {
                    CheckFindWindowAnchor();
                    m_athleticsBox = Instantiate(m_athleticsBoxPre, windowAnchor.position, Quaternion.identity) as athleticsBox;
                    m_athleticsBox.transform.parent = this.transform.parent.parent;
                    m_athleticsBox.transform.localPosition = windowAnchor.localPosition;

                    m_athleticsBox.m_lstItemMessagePanel = this;
                    m_athleticsBox.SetData(m_desStr, m_msgID, done);
                }
                break;
            case 8:
            case 9:
                {
                    CheckFindWindowAnchor();
                    m_plunderBox = Instantiate(m_plunderBoxPre, windowAnchor.position, Quaternion.identity) as plunderBox;
                    m_plunderBox.transform.parent = this.transform.parent.parent;
                    m_plunderBox.transform.localPosition = windowAnchor.localPosition;

                    m_plunderBox.m_lstItemMessagePanel = this;
                    m_plunderBox.SetData(m_desStr, m_nameStr, m_msgID, done, m_enemyID);
                }
                break;
            case 10:
                {
                    CheckFindWindowAnchor();
                    m_helpAttBox = Instantiate(m_helpAttBoxPre, windowAnchor.position, Quaternion.identity) as helpAttBox;
                    m_helpAttBox.transform.parent = this.transform.parent.parent;
                    m_helpAttBox.transform.localPosition = windowAnchor.localPosition;

                    m_helpAttBox.m_lstItemMessagePanel = this;
                    m_helpAttBox.SetData(m_desStr, m_nameStr, m_msgID, m_enemyID, done);
                }
                break;
            case (int)EDynamicMessageType.RecFirendReq_Msg:
                {
                    CheckFindWindowAnchor();
                    m_FriRequestBox = Instantiate(m_FriRequestBoxPre, windowAnchor.position, Quaternion.identity) as FriRequestBox;
                    m_FriRequestBox.transform.parent = this.transform.parent.parent;
                    m_FriRequestBox.transform.localPosition = windowAnchor.localPosition;

                    m_FriRequestBox.SetData(m_desStr,m_nameStr, m_msgID,done);
                    m_FriRequestBox.m_lstItemMessagePanel = this;
                }
                break;
            case 18:
                {
                    // Type 18 opens no popup here. It asks the server for the chat content, then
                    // asks it to dispose of the message.
                    CMsg_CTG_GetChatMsgReq msgChat = new CMsg_CTG_GetChatMsgReq();
                    msgChat.m_unMsgID = (uint)m_msgID;
                    NetworkMaster.Instance.SendMsg(msgChat);
                    // Adding the id here makes Update switch this row to the handled look on the
                    // next frame.
                    m_doMsgIDLst.Add(m_msgID);

                    // The chat name, time and friend id are left on the message panel only when
                    // one is assigned.
                    if (m_messagePanel != null)
                    {
                        m_messagePanel.m_chatName = m_nameStr;
                        m_messagePanel.m_chatTime = m_strTime;
                        m_messagePanel.m_chatFriID = m_friID;
                        m_messagePanel.m_friIDDone.Add(m_msgID);
                    }

                    CMsg_CTG_MsgDisposeReq msg = new CMsg_CTG_MsgDisposeReq();
                    msg.m_unMsgID = (uint)m_msgID;
                    NetworkMaster.Instance.SendMsg(msg);

                }
                break;
        }
    }

    /// <summary>
    /// The anchor is looked up again when the cached reference is null.
    /// </summary>
    void CheckFindWindowAnchor()
    {
        if(windowAnchor == null)
        {
            windowAnchor = GameObject.Find("WindowAnchor").transform;
        }
    }

    /// <summary>
    /// Shows exactly one of the three head pictures for index 1 to 3. Any other index leaves all
    /// three as they were.
    /// </summary>
    void SetHead(int index)
    {
        switch (index)
        {
            case 1:
                m_head1.Hide(false);
                m_head2.Hide(true);
                m_head3.Hide(true);
                break;
            case 2:
                m_head1.Hide(true);
                m_head2.Hide(false);
                m_head3.Hide(true);
                break;
            case 3:
                m_head1.Hide(true);
                m_head2.Hide(true);
                m_head3.Hide(false);
                break;
        }
    }

    /// <summary>
    /// Turns a count of seconds into a DateTime by adding it to the Unix epoch plus a fixed eight
    /// hours. It applies no other time-zone conversion.
    /// </summary>
    DateTime GetTime(int seconds)
    {
        DateTime now = new DateTime(1970, 1, 1, 8, 0, 0, 0);

        TimeSpan newTime = TimeSpan.FromSeconds(seconds);
        DateTime time = now + newTime;
        return time;
    }

    /// <summary>
    /// Fills square-bracket slots in order: each str[i] goes right after the next '[' found after
    /// the last insertion. For example, ori "A[]B[]" with {"x","y"} and count 2 finds '[' at 1 and
    /// gives "A[x]B[]", then finds '[' at 5 and gives "A[x]B[y]". The template needs at least count
    /// '[' characters. If count is larger than str.Length, the result is null, and callers that
    /// prepend the time then get just the time.
    /// </summary>
    string GetString(string ori, string[] str,int count)
    {
        string newStr = ori;
        if(count > str.Length)
        {
            return null;
        }
        int index = 0;
        for(int i=0;i<count;i++)
        {
            index = newStr.IndexOf('[', index);
            // Index is moved past the '[' before the insert, so the next search starts inside the
            // filled slot and finds the next bracket, not the same one.
            newStr = newStr.Insert(++index, str[i]);
        }
        return newStr;
    }

    /// <summary>
    /// Index 0 hides everything, 1 shows only the do button, 2 shows the look button with the done
    /// picture, and 3 shows only the done picture. Other values change nothing.
    /// </summary>
    void SetBtnState(int index)
    {
        switch (index)
        {
            case 0:
                m_objBtnLook.SetActive(false);
                m_objBtnDo.SetActive(false);
                m_picDone.SetActive(false);
                break;
            case 1:
                m_objBtnLook.SetActive(false);
                m_objBtnDo.SetActive(true);
                m_picDone.SetActive(false);
                break;
            case 2:
                m_objBtnLook.SetActive(true);
                m_objBtnDo.SetActive(false);
                m_picDone.SetActive(true);
                break;
            case 3:
                m_objBtnLook.SetActive(false);
                m_objBtnDo.SetActive(false);
                m_picDone.SetActive(true);
                break;
        }
    }

    public void SetData(MyMessageInfo info)
    {
        // Clearing the handled-id list first keeps an id from an earlier message from marking this
        // one as handled.
        m_doMsgIDLst.Clear();
        m_info = info;
        m_msgID = info.m_ID;
        SetHead(info.m_type);
        m_msgType = info.m_msgType;
        // Buttons are hidden first. The last block of this method then picks state 1, 2 or 3.
        SetBtnState(0);
        whichType = info.m_type;
        // Type 10 shows the second name. Every other type shows the first.
        if (info.m_msgType == 10)
        {
            m_nameStr = info.m_name2;
        }
        else
        {
            m_nameStr = info.m_name1;
        }

        if(info.m_msgType == 8 || info.m_msgType == 9 || info.m_msgType == 10)
        {
            m_enemyID = info.m_part3;
        }
        // Type 1 keeps the full date and time. The other types keep only the date, unless a later
        // step overwrites m_strTime.
        if (info.m_msgType == 1)
        {
            m_strTime = GetTime(info.m_startTime).ToString("yyyy-MM-dd HH:mm:ss");
        }
        else
        {
            m_strTime = GetTime(info.m_startTime).ToString("yyyy-MM-dd");
        }
        // When no template exists for the type, the name and description labels keep whatever text
        // they had before.
        MsgEventTemplate tmp = DataManager.GetMsgEventTplt((uint)info.m_msgType);
        if (tmp != null)
        {
            // For type 18, the label shows the template text as it is, with no bracket filling and
            // no truncation. The friend id comes from m_part1 and InitMsgBox passes it on.
            if(info.m_msgType == 18)
            {
                m_name.text = m_nameStr;
                m_des.originalWord = TextManager.Instance.GetString(int.Parse(tmp.titleDescribe));
                m_des.isChangeLine = true;
                m_friID = info.m_part1;
            }
            else if (info.m_msgType == 22)
            {
                m_name.text = TextManager.Instance.GetString(int.Parse(tmp.title));
                m_strTime = GetTime(info.m_startTime).ToString("yyyy-MM-dd HH:mm:ss");
                m_desStr = SetTitleDescribe(info.m_msgType, TextManager.Instance.GetString(int.Parse(tmp.titleDescribe)), m_strTime, info);
                m_des.originalWord = m_desStr;
                m_des.isChangeLine = true;
            }
            else
            {
                m_name.text = TextManager.Instance.GetString(int.Parse(tmp.title));
                string strModel = SetDes(info.m_msgType, TextManager.Instance.GetString(int.Parse(tmp.titleDescribe)), m_strTime, info);
                m_desStr = strModel;
                // Descriptions longer than 28 characters are cut to their first 28 characters plus
                // an ellipsis. A 30-character text shows as 28 characters and "……". m_desStr still
                // holds the full text.
                if (strModel.Length <= 28)
                {
                    m_des.originalWord = strModel;
                }
                else
                {
                    m_des.originalWord = strModel.Remove(28) + "……";
                }
                m_des.isChangeLine = true;
            }
        }
        // A friend-request message goes to state 3 once done, so it has no look button. Other
        // handled messages get state 2.
        if(info.m_msgType == (int)EDynamicMessageType.RecFirendReq_Msg)
        {
            if (info.m_bDone)
            {
                SetBtnState(3);
            }
            else
            {
                SetBtnState(1);
            }
        }
        else if (info.m_bDone)
        {
            SetBtnState(2);
        }
        else
        {
            SetBtnState(1);
        }

       // This runs last, so for types 20, 21 and 25 to 28 its title, time and description replace
       // what the steps above set.
       MelreriaSetConcreteMessage(info);
    }

    void MelreriaSetConcreteMessage(MyMessageInfo info)
    {
        // The template is used without a null check, so these six types need an entry in the
        // message-event data.
        MsgEventTemplate tmp = DataManager.GetMsgEventTplt((uint)info.m_msgType);
        if (info.m_msgType == 20 ||
            info.m_msgType == 21 ||
            info.m_msgType == 25 ||
            info.m_msgType == 26 ||
            info.m_msgType == 27 ||
            info.m_msgType == 28)
        {
            string titleDes = TextManager.Instance.GetString(int.Parse(tmp.titleDescribe));
            m_strTime = GetTime(info.m_startTime).ToString("yyyy-MM-dd HH:mm:ss");

            m_name.text = TextManager.Instance.GetString(int.Parse(tmp.title));
            m_des.originalWord = m_strTime + " " + titleDes;
            m_des.isChangeLine = true;

            // SetTitleDescribe also writes its result into m_des, so the label and m_desStr end up
            // with the same "[time]"-prefixed text.
            string des = SetTitleDescribe(info.m_msgType, TextManager.Instance.GetString(int.Parse(tmp.titleDescribe)), m_strTime, info);
            m_desStr = des;
        }
    }

    /// <summary>
    /// Ids above 1 are looked up in the item templates, and the item's name text id is turned into
    /// display text. Ids 0 and 1 return a fixed error string.
    /// </summary>
    string SetDynamicDes(uint id)
    {
        Debug.Log("====>> id:" + id);
        if (id > 1)
        {
            uint des = DataManager.itemTpltDS.GetTemplate(id).ItemName;
            return TextManager.Instance.GetString((int)des);
        }
        return "Item id Error !";
    }

    /// <summary>
    /// Only types 20 to 22 and 25 to 28 are handled; any other type returns an empty string. The
    /// text "itemName*count" goes right after the first '[' of the content, and the whole result is
    /// prefixed with the time in brackets. For example, content "got []" with item name X and
    /// m_part2 3 gives "[time]got [X*3]".
    /// </summary>
    string SetTitleDescribe(int type, string content, string time,MyMessageInfo msgInfo)
    {
        string strModel = string.Empty;
        switch (type)
        {
            case 20:
            case 21:
            case 22:
            case 25:
            case 26:
            case 27:
            case 28:
                {
                    strModel = content.Insert(content.IndexOf("[") + 1, SetDynamicDes((uint)msgInfo.m_part1) + "*" + msgInfo.m_part2);
                    strModel = "[" + time + "]" + strModel;
                    m_des.originalWord = strModel;
                    m_des.isChangeLine = true;
                }
                break;
        }

        return strModel;
    }

    /// <summary>
    /// Each case builds an argument array whose length matches the number of bracket slots in that
    /// type's template, fills it through GetString, and puts the time text in front of the result.
    /// Types not listed, such as 18, return an empty string.
    /// </summary>
    string SetDes(int type, string strs, string time,MyMessageInfo info)
    {
        string des = string.Empty;
        switch (type)
        {
            case 1:
                {
                    // Type 1 puts the time into the template's slot instead of in front of it.
                    string[] args = new string[] { time };
                    des = GetString(strs, args, 1);

                }
                break;
            case 2:
                {
                string[] args = new string[] { info.m_name1, info.m_part1.ToString() };
                des = time + GetString(strs, args, 2);
                }
                break;
            case 3:
                {
                string[] args = new string[] { info.m_name1 };
                des = time + GetString(strs, args, 1);
                }
                break;
            case 4:
                {
                string[] args = new string[] { info.m_name1 };
                des = time + GetString(strs, args, 1);
                }
                break;
            case 5:
                {
                string[] args = new string[] { info.m_name1, info.m_part1.ToString() };
                des = time + GetString(strs, args, 2);
                }
                break;
            case 6:
                {
                    string[] args = new string[] { info.m_name1 };
                    // Types 6 and 9 list a fixed item id 8001 with count m_part1, then the item
                    // m_part2 with count 1 when m_part2 is non-zero, and end with a fixed text
                    // entry.
                    string desText = SetDynamicDes(8001u) + "*" + info.m_part1;
                    if (info.m_part2 != 0)
                    {
                        desText = desText + "," + SetDynamicDes((uint)info.m_part2) + "*" + 1;
                    }
                    des = time + GetString(strs, args, 1) + desText + ","+TextManager.Instance.GetString(787);
                }
                break;
            case 7:
                {
                string[] args = new string[] { info.m_name1, info.m_part1.ToString() };
                des = time + GetString(strs, args, 2);
                }
                break;
            case 9:
                {
                string[] args = new string[] { info.m_name1 };
                string desText = SetDynamicDes(8001u) + "*" + info.m_part1;
                if (info.m_part2 != 0)
                {
                    desText = desText + "," + SetDynamicDes((uint)info.m_part2) + "*" + 1;
                }
                des = time + GetString(strs, args, 1) + desText + "," + TextManager.Instance.GetString(788);
                }
                break;
            case 8:
                {
                string[] args = new string[] { info.m_name1, info.m_part1.ToString() };
                des = time + GetString(strs, args, 2);
                }
                break;
            case 10:
                {
                string[] args = new string[] { info.m_name1, info.m_name2 };
                des = time + GetString(strs, args, 2);
                }
                break;
            case 11:
                {
                // The argument count varies: four base values, plus two when m_part3 > 0 and two
                // more when m_part5 > 0. That makes 4, 6 or 8 arguments, and the template must
                // have at least that many brackets.
                List<string> argsList = new List<string>();
                argsList.Add(info.m_name1);
                argsList.Add(info.m_name2);
                argsList.Add(info.m_part1.ToString());
                argsList.Add(info.m_part2.ToString());
                if (info.m_part3 > 0)
                {
                    argsList.Add(info.m_part3.ToString());
                    argsList.Add("*" + info.m_part4.ToString());
                }
                if (info.m_part5 > 0)
                {
                    argsList.Add(", " + info.m_part5.ToString());
                    argsList.Add("*" + info.m_part6.ToString());
                }
                string[] args = new string[argsList.Count];
                args = argsList.ToArray();
                des = time + GetString(strs, args, argsList.Count) 
                    + "," + TextManager.Instance.GetString(789) 
                    + "," + TextManager.Instance.GetString(790);
                }
                break;
            case 12:
                {
                string[] args = new string[] { info.m_name1 ,info.m_part1.ToString() ,info.m_part2.ToString()};
                des = time + GetString(strs, args, 3);
                }
                break;
            case 13:
                {
                    string[] args = new string[] { info.m_name1, info.m_name2, info.m_part1.ToString(), info.m_part2.ToString() };
                    des = time + GetString(strs, args, 4);
                }
                break;
            case 14:
                {
                string[] args = new string[] { info.m_name1, info.m_name2 };
                des = time + GetString(strs, args, 2);
                }
                break;
            case (int)EDynamicMessageType.RecFirendReq_Msg:
                {
                string[] args = new string[] { info.m_name1 };
                des = time + GetString(strs, args, 1);
                }
                break;
            case 16:
                {
                string[] args = new string[] { info.m_name1 };
                des = time + GetString(strs, args, 1);
                }
                break;
            case 17:
                {
                string[] args = new string[] { info.m_name1 };
                des = time + GetString(strs, args, 1);
                }
                break;
            case 19:
                {
                string[] args = new string[] { info.m_name1 ,info.m_part1.ToString() };
                des = time + GetString(strs, args, 2);
                }
                break;
            case 20:
            case 21:
                {
                string[] args = new string[] { info.m_name1, info.m_part1.ToString() };
                    // These types return the template unchanged. Their filled text comes from
                    // SetTitleDescribe.
                    des = strs;
                }
                break;
            case 22:
            case 25:
            case 26:
            case 27:
            case 28:
                {
                    string[] args = new string[] { info.m_name1, info.m_part1.ToString() };
                    des = strs;
                }
                break;
        }

        return des;
    }

    /// <summary>
    /// Any id matching this row's message switches it to the handled state, which is state 3 for
    /// friend requests and state 2 otherwise. This keeps the row in step with handling done from
    /// the popups or from the type-18 path.
    /// </summary>
    void Update()
    {
        for(int i=0;i<m_doMsgIDLst.Count;i++)
        {
            if(m_doMsgIDLst[i] == m_msgID)
            {
                if(m_info.m_msgType == (int)EDynamicMessageType.RecFirendReq_Msg)
                {
                    SetBtnState(3);
                }
                else
                {
                    SetBtnState(2);
                }
            }
        }
    }
}
