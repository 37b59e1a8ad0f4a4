/*
 * Shows one private conversation in a popup. SetData names the partner, registers a reply handler
 * and loads the locally stored history. Later lines come from PlayerDataCtrl's DelAddChatRecord
 * hook, from the server reply, or from AddPrivateRecordData. Each "name:text" line is split, then
 * measured by CalcLineData and WarpWord to size the item template, then added to the scroll list,
 * which keeps at most 50 rows. The send button builds its window through the ChatMgr passed to
 * SetData, so SetData has to run before that button is used.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using UnityEngine;
using System.Text.RegularExpressions;

public class Chat_Popup : MonoBehaviour
{
    public UIButton btnClose;
    public TextMesh Title;
    public GameObject item_Chat;
    public UIScrollList list;
    public UIButton btnChat;
    private ChatMgr chatMgr;
    /// <summary>
    /// Stored as an int cast from the uint that SetData receives, and handed to the send window.
    /// </summary>
    private int ID;
    private string playerName;
    public string PlayerName
    {
        get { return playerName; }
        set
        {
            playerName = value;
            string[] param = new string[] { playerName };
            // Setting the name also rewrites the title from text 1749, with the name as its single
            // parameter.
            Title.text = TextManager.Instance.GetString(1749, param, 1);
        }
    }
    private int dataCountRecord;
    public int DataCountRecord
    {
        get { return dataCountRecord; }
        set
        {
            // Same cap as in ChatMgr: passing dataCountMax removes row 0 and holds the count at
            // 50.
            dataCountRecord = value;
            if (dataCountRecord > dataCountMax)
            {
                list.RemoveItem(0, true);
                dataCountRecord = 50;
            }
        }
    }
    /// <summary>
    /// charWidth, lineCharTotal and otherLineWidth are also passed to each row's Item_Chat.SetData,
    /// so the row and CalcLineData work from the same numbers.
    /// </summary>
    int charWidth = 18;
    int lineCharTotal = 18;
    int dataCountMax = 50;
    /// <summary>
    /// lineCount, isCn and fristLineCharCount are working state shared by CalcLineData and
    /// WarpWord, for one message at a time.
    /// </summary>
    int lineCount = 1;
    bool isCn;
    int otherLineWidth = 40;
    int fristLineCharCount;
    void Start()
    {
        btnChat.SetValueChangedDelegate(BtnChatClick);
        btnClose.SetValueChangedDelegate(BtnCloseClick);
        // Hooks AddChatRecord into PlayerDataCtrl so that incoming private lines reach this popup;
        // OnDestroy clears the hook.
        PlayerDataCtrl.Instance.DelAddChatRecord = AddChatRecord;
    }

    void Update()
    {
        
    }

    void OnDestroy()
    {
		// Undoes the handler registration made in SetData and clears the hook set in Start.
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_CHTC_GetPlayerTextRelt>(CMsg_CHTC_GetPlayerTextReltCallBack));
        PlayerDataCtrl.Instance.DelAddChatRecord = null;
    }

    void AddChatRecord(string msg)
    {
        // The line is stored in the partner's local record file, keyed by the text before the
        // first ':', and is then displayed.
        string[] splitText = msg.Split(new char[] { ':' });
        string strPlayerName = splitText[0];
        string strContext = splitText[1];
        Chat_PrivateChatRecord.Instance.WriteInChatRecordByPlayerName(strPlayerName, msg);
        PreInitData(msg);
    }

    public void AddPrivateRecordData(string content)
    {
        // Adds a line to the list without writing it to the record file.
        PreInitData(content);
    }

    void BtnChatClick(IUIObject obj)
    {
        if (PlayerDataCtrl.Instance.limitChatTime > 0)
        {
            // chatMgr, set in SetData, supplies the parent transform and the anchor positions for
            // both windows.
            MelreriaTools.IR(MelreriaTools_PathMgr.Chat_LimitChatWindowPath, chatMgr.transform, chatMgr.chatLimitChatWinAnchor.position, false);
        }
        else
        {
			Chat_SendChatMsg chat_SendChatMsg = MelreriaTools.IR(MelreriaTools_PathMgr.ChatSendMsgWindowPath, chatMgr.gameObject.transform, chatMgr.chatSendMsgWinAnchor.position, false).GetComponent<Chat_SendChatMsg>();
            // The send window gets the partner's ID and name, both flags false, and references to
            // chatMgr and this popup.
            chat_SendChatMsg.SetData(ID,PlayerName, false,false,chatMgr,this);
			Debuger.Deb.Log("该玩家ID：" + ID);
        }
    }

    void BtnCloseClick(IUIObject obj)
    {
        Destroy(this.gameObject);
    }

    public void SetData(uint id, string playerName, ChatMgr mgr)
    {
		// The handler is registered before the name and ID are set and before the history is
		// replayed; OnDestroy removes it.
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_CHTC_GetPlayerTextRelt>(CMsg_CHTC_GetPlayerTextReltCallBack));
		Debuger.Deb.Log("注册回调");
        chatMgr = mgr;
        PlayerName = playerName;
        ID = (int)id;
        DisplayChatHistoryRecord();
    }

    /// <summary>
    /// 向服务器发送获取与该玩家私聊记录请求
    /// </summary>
    public void SendGetPrivateRecordRequest(uint id)
    {
        CMsg_CTCH_GetPlayerTextReq msg = new CMsg_CTCH_GetPlayerTextReq();
        // The reply carries an array of texts, which CMsg_CHTC_GetPlayerTextReltCallBack appends
        // one by one.
        msg.m_uFriendID = id;
        NetworkManager.GetInstanceCS().SendMsg(msg, true);
		Debuger.Deb.Log("——发送获取该好友的聊天记录请求");
    }

    /// <summary>
    /// 展示该玩家的聊天记录
    /// </summary>
    void DisplayChatHistoryRecord()
    {
        // The store returns null for a rejected name or a file that cannot be opened, and an empty
        // list when no file exists, so nothing is shown in either case.
        ArrayList recordList = Chat_PrivateChatRecord.Instance.GetChatRecordByPlayerName(PlayerName);
		//本地有该玩家聊天记录
        if (recordList != null)
        {
            foreach (string record in recordList)
            {
                PreInitData(record);
            }
        }
    }


    void CMsg_CHTC_GetPlayerTextReltCallBack(string peerID, CMsg_CHTC_GetPlayerTextRelt msg)
    {
        Debuger.Deb.Log("得到 与该玩家的私聊记录 数据");
        // Entries are appended in array order and are not written to the local record file.
        for (int i = 0; i < msg.m_SChatTexts.Length; i++)
        {
            PreInitData(msg.m_SChatTexts[i].m_szContent);
        }
    }

    void TestData()
    {
        for (int i = 0; i < 1; i++)
        {
            PreInitData("我真的不是都比：今天真是不知道干什么。知道干什么知道干什么知道干什么什么知道干什么什么知道干什么知道干什么");
            PreInitData("我真的：今天真是不知道干什么。知道干什么知道干什么知道干什么什么知道干什么什么知道干什么知道干什么");
            PreInitData("我真的不比：今天真是不知道干什么。知道干什么知道干什么知道干什么什么知道干什么什么知道干什么知道干什么");
            PreInitData("我真的不比：今天真是不知道干什么。");
            PreInitData("我真的不比不比不比：今天真是不知道干什么。asdasdasaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaasssssssssssss");
            PreInitData("我真的不比不比不比：asdasdasaaafsdfsdfsdfsdfsdaaasssssss");
            PreInitData("我真的不比不比不比：asdasdas");
        }
    }


    void CalcLineData(string playerName, string content)
    {
        //每行可容纳的名字+内容字符数
        int limitTotalCharCount = lineCharTotal - (playerName.Length);

        if (content.Length > limitTotalCharCount)
        {
            // With lineCharTotal 18, a 3-character name leaves 15, so the first line is wrapped at
            // width 30, which holds 15 CJK characters. The text from fristLineCharCount onward is
            // then wrapped at otherLineWidth 40. Every break after the first recorded one, in
            // either call, adds to lineCount.
            isCn = false;
           fristLineCharCount = 0;
           WarpWord(content, limitTotalCharCount*2);
           // fristLineCharCount is cleared before the first wrap, so each message uses its own
           // split point.
           WarpWord(content.Substring(fristLineCharCount), otherLineWidth);
            // Heights by counted lines at width 390: one line is 33, two are 58, and three or more
            // are 80.
            switch (lineCount)
            {
                case 1:
                    SetListItemHeight(390, 33);
                    break;

                case 2:
                    SetListItemHeight(390, 58);
                    break;

                case 3:
                    SetListItemHeight(390, 80);
                    break;
                default:
                    SetListItemHeight(390, 80);
                    break;
            }
            // lineCount is reset here for the next message.
            lineCount = 1;
        }
        else
        {
            // Content that fits the first line gets the single-line height and leaves lineCount
            // unchanged.
            SetListItemHeight(390, 33);
        }
    }


    public string WarpWord(string originalWord, int lineWidth)
    {
        if (string.IsNullOrEmpty(originalWord))
        {
            return string.Empty;
        }
        // Uses the same measuring rule as ChatMgr.WarpWord. CalcLineData ignores the returned
        // string and calls this only for the lineCount and fristLineCharCount it updates.
        StringBuilder sb = new StringBuilder();
        Regex re = new Regex("[，。；？~！：‘“”’【】（）]");
        int wordlength = 0;
        char[] wordDataArray = originalWord.ToCharArray();
        for (int i = 0; i < wordDataArray.Length; i++)
        {
            //判定是否为中文
            if (wordDataArray[i] >= 0x4e00 && wordDataArray[i] <= 0x9fa5)
            {
                wordlength = wordlength + 2;
                if (wordlength > (lineWidth))
                {
                    // Stepping i back measures the breaking character again from zero on the new
                    // line.
                    i--;
                    sb.Append('\n');
                    if (fristLineCharCount == 0)
                    {
                        fristLineCharCount = sb.ToString().Length;
                    }
                    else
                    {
                        lineCount++;
                        isCn = true;
                    }
                    wordlength = 0;

                }
                else
                {
                    sb.Append(wordDataArray[i]);
                }
            }
            else if (re.IsMatch(wordDataArray[i].ToString()))
            {
                wordlength = wordlength + 2;
                if (wordlength > (lineWidth))
                {
                    i--;
                    sb.Append('\n');
                    if (fristLineCharCount == 0)
                    {
                        fristLineCharCount = sb.ToString().Length;
                    }
                    else
                    {
                        lineCount++;
                        isCn = false;
                    }
                    wordlength = 0;
                }
                else
                {
                    sb.Append(wordDataArray[i]);
                }
            }
            else
            {
                wordlength = wordlength + 1;
                if (wordlength > (lineWidth))
                {
                    i--;
                    sb.Append("\n");
                    if (fristLineCharCount == 0)
                    {
                        fristLineCharCount = sb.ToString().Length;
                    }
                    else
                    {
                        lineCount++;
                        isCn = false;
                    }
                    wordlength = 0;
                }
                else
                {
                    sb.Append(wordDataArray[i]);
                }
            }
        }
        return sb.ToString();
    }

    void SetListItemHeight(int width, int height)
    {
        // Sizes the item_Chat template, so PreInitData has to call CalcLineData before CreateItem.
        item_Chat.GetComponent<UIListItem>().width = width;
        item_Chat.GetComponent<UIListItem>().height = height;
    }

    //创建列表子项
    void PreInitData(string context)
    {
        // Private lines must contain an ASCII ':'; a line without one throws on splitText[1]. The
        // line is split at the first ':' only, so the text may contain ':'.
        string[] splitText = context.Split(new char[] { ':' }, 2);
        string strPlayerName = splitText[0];
        string strContext = splitText[1];
        CalcLineData(strPlayerName, strContext);
        GameObject data = ((UIListItem)list.CreateItem(item_Chat)).gameObject;
        data.GetComponent<Item_Chat>().SetData(strPlayerName, strContext, charWidth, lineCharTotal, otherLineWidth);
        data.GetComponent<Item_Chat>().CancellationLink();
        // The row is counted after it is created, so the 51st row is added before row 0 is
        // dropped.
        DataCountRecord++;
        if (list.GetItem(0) != null)
        {
            // As in ChatMgr, the list receives the first and newest rows and starts pulling down.
            // The registered DeAutoPullDownComplete then turns isSaveShowPoint off and detaches
            // itself.
            list.DeAutoPullDownComplete = DeAutoPullDownComplete;
            list.showPoint = list.GetItem(0).transform;
            list.nearPoint = data;
            list.isSaveShowPoint = true;
            list.isStartAutoPullDown = true;
        }
    }

    void DeAutoPullDownComplete()
    {
        list.isSaveShowPoint = false;
        list.DeAutoPullDownComplete = null;
    }
}
