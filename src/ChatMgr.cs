/*
 * Runs the chat screen. It switches between a world tab and a private tab, shows world messages as
 * rows of a scroll list, shows the latest horn message in a separate item, and opens the send,
 * limit and buy windows from its buttons. Server messages arrive through two network handlers that
 * Start registers and OnDestroy removes. World lines go through PreInitData, which splits
 * "name:text", sizes the item template from a measured line count and then creates the row. World
 * lines are also cached in PlayerDataCtrl, so a new instance replays them in Start, and the list
 * is capped at 50 rows by dropping row 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using System.Text.RegularExpressions;

public class ChatMgr : MonoBehaviour {

    public UIButton btnClose;
    public UIButton btnHorn;
    public UIRadioBtn radioPrivateChat;
    public UIRadioBtn radioWorldChat;
    public UIButton btnChat;
    public GameObject worldChatContainer;
    public GameObject privateChatContainer;
    public UIScrollList worldList;
    public GameObject item_Chat;
    public Item_Chat hornChatItem;
    public Transform chatLinkMenuAnchor;
    public Transform chatWindowAnchor;
    public Transform chatSendMsgWinAnchor;
    public Transform chatLookWinAnchor;
    public Transform chatLimitChatWinAnchor;
    public TextMesh tmHornTextCount;
    public GameObject hornSignContainer;
    public GameObject hornContentContainer;
    public Chat_PrivateMgr privateChatMgr;
    /// <summary>
    /// Cap on rows kept in worldList, enforced by the DataCountRecord setter.
    /// </summary>
    private int dataCountMax = 50;
    private int dataCountRecord;
    private int hornCount;
    /// <summary>
    /// lineCount is shared state: WarpWord adds a wrap to it, and CalcLineData picks a height from
    /// it and then resets it to 1.
    /// </summary>
    private int lineCount = 1;
    private GameObject lastItemObj;
    /// <summary>
    /// Stays zero until WarpWord meets its first break, which stores the built text's length
    /// including that '\n'. Nothing in this class sets it back to zero, so every later break adds
    /// to lineCount instead.
    /// </summary>
    private int fristLineCharCount;
    private bool isCn;
    /// <summary>
    /// CalcLineData subtracts the player name's length from this to get how many content characters
    /// fit before the row is treated as wrapped.
    /// </summary>
    private int lineCharTotal = 24;
    private int otherLineWidth = 52;

    /// <summary>
    /// Counts rows added to worldList. When an increment takes it past dataCountMax, the first row
    /// is removed and the count is pinned at 50; for example, the 51st message drops row 0 and
    /// leaves 50.
    /// </summary>
    public int DataCountRecord
    {
        get { return dataCountRecord; }
        set
        {
            dataCountRecord = value;
            if (dataCountRecord > dataCountMax)
            {
                worldList.RemoveItem(0, true);
                dataCountRecord = 50;
            }
        }
    }

    /// <summary>
    /// The setter shows the horn badge with the number when the value is above zero and hides it
    /// for zero or less. Start and BuyHornCompleteHandler load the value from the count of item
    /// 9002.
    /// </summary>
    public int HornCount
    {
        get
        {
            return hornCount;
        }
        set
        {
			Debuger.Deb.Log("喇叭数量："+value);
            hornCount = value;
            if (hornCount > 0)
            {
                hornSignContainer.SetActive(true);
                tmHornTextCount.text = hornCount.ToString();
            }
            else
            {
                hornSignContainer.SetActive(false);
            }
        }
    }

    void Start()
    {
        btnClose.SetValueChangedDelegate(BtnCloseClick);
        btnHorn.SetValueChangedDelegate(BtnHornClick);
        btnChat.SetValueChangedDelegate(BtnChatClick);
        radioPrivateChat.SetValueChangedDelegate(RaidoPrivateChatClick);
        radioWorldChat.SetValueChangedDelegate(RaidoWorldChatClick);
		// Both handlers are registered before SendWorldMessageRequest below, so a handler is
		// already in place when the request goes out.
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_CHTC_GetChatTextRelt>(CMsg_CHTC_GetChatTextReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_CHTC_TransChat>(CMsg_CHTC_TransChatCallBack));
        HornCount = PlayerDataCtrl.Instance.GetItemCountByID(9002);
        SendWorldMessageRequest();
        // Cached world lines are replayed after the request is sent, straight into the list.
        DisplayCacheWorldChat();
    }

    void OnDestroy()
    {
		// Removes the same two handlers Start registered, by building handlers over the same
		// callback methods.
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_CHTC_GetChatTextRelt>(CMsg_CHTC_GetChatTextReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_CHTC_TransChat>(CMsg_CHTC_TransChatCallBack));
    }

    void Update()
    {
    
    }

    void DisplayCacheWorldChat()
    {
        // Replays PlayerDataCtrl's cached world lines, in the cache's enumeration order, through
        // PreInitData. The cache is filled in CMsg_CHTC_TransChatCallBack, so lines received
        // earlier reappear when this screen starts again.
        if (PlayerDataCtrl.Instance.listCacheWorldContent.Count > 0)
        {
            foreach (KeyValuePair<uint, string> item in PlayerDataCtrl.Instance.listCacheWorldContent)
            {
                PreInitData(item.Key, item.Value);
            }
        }
    }

    void CMsg_CHTC_TransChatCallBack(string peerID, CMsg_CHTC_TransChat msg)
    {
        //根据类型区分来自哪个广播。
        Debuger.Deb.Log(" 广播回调！！" + msg.m_szContent);
        // Pushed chat is dispatched by m_ChatType. Type 2 replaces the horn item's content, type 1
        // is cached and appended to the world list, and any other value is ignored.
        if (msg.m_ChatType == 2)
        {
            // The horn container is shown before the content is checked, so it stays visible even
            // when the text is dropped below.
            hornContentContainer.SetActive(true);
			// The content is expected as "name:text". It is split at the first ':' only, so the
			// text itself may contain ':'.
			string[] splitText = msg.m_szContent.Split(new char[] { ':' }, 2);
			if (splitText.Length < 2)
			{
				Debuger.Deb.Log("内容非法");
				return;
			}
			string playerName = splitText[0];
			string content = splitText[1];
            // Horn and world rows receive the same first and last numbers; the world rows in
            // PreInitData pass 30 in the middle where this passes 23.
            hornChatItem.SetData(msg.m_dwRoleGUID, playerName, content, this, 18, 23, 46);
        }
        else if (msg.m_ChatType == 1)
        {
            // Caching before display lets DisplayCacheWorldChat rebuild the list the next time
            // Start runs.
            PlayerDataCtrl.Instance.CacheWorldChatContent(msg.m_dwRoleGUID, msg.m_szContent);
            PreInitData(msg.m_dwRoleGUID, msg.m_szContent);
        }
    }

    void CMsg_CHTC_GetChatTextReltCallBack(string peerID, CMsg_CHTC_GetChatTextRelt msg)
    {
        // This handles the reply to SendWorldMessageRequest, and only its horn field is read here.
        // A non-empty m_szHorn is split and shown in hornChatItem, keyed by m_HornID.
        Debuger.Deb.Log("得到 喇叭数据的回调：" + msg.m_szHorn);
        if (!string.IsNullOrEmpty(msg.m_szHorn))
        {
            hornContentContainer.SetActive(true);
			// Like the broadcast path, a horn string without ':' is rejected.
			string[] splitText = msg.m_szHorn.Split(new char[] { ':' }, 2);
			if (splitText.Length < 2)
			{
				Debuger.Deb.Log("内容非法");
				return;
			}
			string playerName = splitText[0];
			string content = splitText[1];
            hornChatItem.SetData(msg.m_HornID, playerName , content, this, 18, 23, 46);
        }
        else
        {
            // A null or empty horn string hides the horn container rather than leaving old content
            // on screen.
            hornContentContainer.SetActive(false);
        }
    }


    /// <summary>
    /// 初始化数据
    /// </summary>
    void TestData()
    {
        for (int i = 0; i < 1; i++)
        {
            PreInitData(0, "我真的不是都比:今天真是不知道干什么。知道干什么知道干什么知道干什么什么知道干什么什么知道干什么知道干什么");
            PreInitData(0, "我真的:今天真是不知道干什么。知道干什么知道干什么知道干什么什么知道干什么什么知道干什么知道干什么");
            PreInitData(0, "我真的不比:今天真是不知道干什么。知道干什么知道干什么知道干什么什么知道干什么什么知道干什么知道干什么");
            PreInitData(0, "我真的不比:今天真是不知道干什么。");
            PreInitData(0, "我真的不比不比不比:今天真是不知道干什么。asdasdasaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaasssssssssssss");
            PreInitData(0, "我真的不比不比不比:asdasdasaaafsdfsdfsdfsdfsdaaasssssss");
            PreInitData(0, "我真的不比不比不比:asdasdas");
        }
    }

    void RaidoPrivateChatClick(IUIObject obj)
    {
        // Acts only when the private radio has become selected, not when it is cleared.
        if (radioPrivateChat.Value)
        {
            worldChatContainer.SetActive(false);
            privateChatContainer.SetActive(true);
            // Stops the world list's saved position and auto pull-down while it is hidden, so a
            // pending pull-down does not carry over.
            worldList.isSaveShowPoint = false;
            worldList.isStartAutoPullDown = false;
            // The row counter restarts at zero; the world rows themselves are not removed here.
            DataCountRecord = 0;
            privateChatMgr.ExtractPriChtPlayerList();
            btnHorn.gameObject.SetActive(false);
            // The horn and chat buttons belong to world chat and are hidden on the private tab.
            btnChat.gameObject.SetActive(false);
        }
    }

    void RaidoWorldChatClick(IUIObject obj)
    {
        if (radioWorldChat.Value)
        {
            // Clears the private list so that it is rebuilt from ExtractPriChtPlayerList the next
            // time the private tab opens.
            privateChatMgr.list.ClearList(true);
            worldChatContainer.SetActive(true);
            privateChatContainer.SetActive(false);
            btnHorn.gameObject.SetActive(true);
            btnChat.gameObject.SetActive(true);
            // A world request is sent only when the world list holds no rows; switching back with
            // rows present keeps them without asking the server.
            if (worldList.Count <= 0)
            {
                SendWorldMessageRequest();
            }
        }
    }

    void BtnChatClick(IUIObject obj)
    {
        // While limitChatTime is above zero, the limit window opens in place of the send window.
        if (PlayerDataCtrl.Instance.limitChatTime > 0)
        {
            MelreriaTools.IR(MelreriaTools_PathMgr.Chat_LimitChatWindowPath, gameObject.transform, chatLimitChatWinAnchor.position, false);
        }
        else
        {
			Chat_SendChatMsg chat_SendChatMsg = MelreriaTools.IR(MelreriaTools_PathMgr.ChatSendMsgWindowPath, gameObject.transform, chatSendMsgWinAnchor.position, false).GetComponent<Chat_SendChatMsg>();
            // This call differs from the horn button's only in its second flag, which is false
            // here.
            chat_SendChatMsg.SetData(true, false, this);
        }
    }

    void BtnHornClick(IUIObject obj)
    {
        if (PlayerDataCtrl.Instance.limitChatTime > 0)
        {
            MelreriaTools.IR(MelreriaTools_PathMgr.Chat_LimitChatWindowPath, gameObject.transform, chatLimitChatWinAnchor.position, false);
        }
        else
        {
            // With at least one item 9002, the send window opens with both flags true. With none,
            // a fast-buy for one of that item is shown, and BuyHornCompleteHandler is attached as
            // its buyAfterHandler.
            if (PlayerDataCtrl.Instance.GetItemCountByID(9002) > 0)
            {
                Chat_SendChatMsg chat_SendChatMsg = MelreriaTools.IR(MelreriaTools_PathMgr.ChatSendMsgWindowPath, gameObject.transform, chatSendMsgWinAnchor.position, false).GetComponent<Chat_SendChatMsg>();
				chat_SendChatMsg.SetData(true, true , this);
            }
            else
            {
                NetworkShowCtrl.instance.ShowFastBuyCommon(9002, 1).buyAfterHandler = BuyHornCompleteHandler;
            }
        }
    }

    void BuyHornCompleteHandler()
    {
        // Re-reads the item count rather than assuming the purchase went through. If the count is
        // still zero, nothing happens.
        if (PlayerDataCtrl.Instance.GetItemCountByID(9002) > 0)
        {
            // Refreshes the badge through the HornCount setter before the horn send window opens.
            HornCount = PlayerDataCtrl.Instance.GetItemCountByID(9002);
            Chat_SendChatMsg chat_SendChatMsg = MelreriaTools.IR(MelreriaTools_PathMgr.ChatSendMsgWindowPath, gameObject.transform, chatSendMsgWinAnchor.position, false).GetComponent<Chat_SendChatMsg>();
			chat_SendChatMsg.SetData(true, true, this);
        }
    }

    //向服务器发送获取世界信息
    public void SendWorldMessageRequest()
    {
        // The request carries no fields. Its reply is handled in
        // CMsg_CHTC_GetChatTextReltCallBack, which Start registers.
        CMsg_CTCH_GetChatTextReq msg = new CMsg_CTCH_GetChatTextReq();
        NetworkManager.GetInstanceCS().SendMsg(msg, true);
		Debuger.Deb.Log("拉取世界聊天信息回调 请求");
    }

    /// <summary>
    /// 创建ListItem
    /// 播放自动滚动到最下方
    /// </summary>
    /// <param name="id"></param>
    /// <param name="context"></param>
    private void PreInitData(uint id, string context)
    {
        // Only an ASCII ':' separates the name here; a full-width '：' does not. A line without ':'
        // is logged and skipped, so no row is created and the count is unchanged.
        string[] splitText = context.Split(new char[] { ':' }, 2);
        if (splitText.Length < 2)
        {
            Debuger.Deb.Log("内容非法");
            return;
        }
        string strPlayerName = splitText[0];
        string strContext = splitText[1];
        Debuger.Deb.Log(context);

        UnityEngine.GameObject data = null;
        // Width 53 with CJK counted as 1.9: for example, 28 CJK characters measure 53.2 and wrap
        // to 2 lines.
        SetItemHeight(CalcLineCount(strPlayerName + " : " + strContext, 53));
        // SetItemHeight has just resized the item_Chat template, so the row created here takes
        // that height; the two calls must stay in this order.
        data = ((UIListItem)worldList.CreateItem(item_Chat)).gameObject;
        data.GetComponent<Item_Chat>().SetData(id, strPlayerName, strContext, this, 18, 30, 46);
        
        // The row is counted after it is created, so a 51st row exists before the first one is
        // removed.
        DataCountRecord++;
        // When the list has rows, it receives the first row and the new row and its auto pull-down
        // is switched on. DeAutoPullDownComplete is registered to turn isSaveShowPoint off again
        // and detach itself.
        if (worldList.GetItem(0) != null)
        {
            worldList.DeAutoPullDownComplete = DeAutoPullDownComplete;
            worldList.showPoint = worldList.GetItem(0).transform;
            worldList.nearPoint = data;
            worldList.isStartAutoPullDown = true;
            worldList.isSaveShowPoint = true;
        }
    }

    void SetItemHeight(int lineCount)
    {
        // Maps the count from CalcLineCount to a template height at width 490. One line gives 33,
        // two give 50 and three give 67. CalcLineCount never returns less than 1, so one branch
        // always applies.
        if (lineCount == 1)
        {
            SetListItemHeight(490, 33);
        }
        if (lineCount == 2)
        {
            SetListItemHeight(490, 50);
        }
        // Each further line adds the second line's 17.
        if (lineCount > 2)
        {
            SetListItemHeight(490, 33 + 17 * (lineCount - 1));
        }
    }

    void DeAutoPullDownComplete()
    {
        // Clears the saved position and unregisters itself, so each pull-down started in
        // PreInitData ends with this once.
        worldList.isSaveShowPoint = false;
        worldList.DeAutoPullDownComplete = null;
    }



    //根据换行数量 确定 Item 的Height
    void CalcLineData(string playerName, string content)
    {
        // When the content is longer than lineCharTotal minus the name length, the height is
        // chosen from lineCount as WarpWord left it, and lineCount is then reset to 1; for
        // example, a 4-character name leaves 20 content characters. Shorter content always gets
        // 33.
        Debuger.Deb.Log("上级执行换行");
        //每行可容纳的名字+内容字符数
        int limitTotalCharCount = lineCharTotal - (playerName.Length);

        if (content.Length > limitTotalCharCount)
        {
			Debuger.Deb.Log("当前行数:" + lineCount);
            switch (lineCount)
            {
                case 1:
                    SetListItemHeight(490, 33);
                    break;

                case 2:
                    SetListItemHeight(490, 58);
                    break;

                case 3:
                    SetListItemHeight(490, 71);
                    break;
                default:
                    SetListItemHeight(490, 71);
                    break;
            }
            lineCount = 1;
        }
        else
        {
            SetListItemHeight(490, 33);
        }
    }

    //处理字符串 返回换行个数
    public int CalcLineCount(string originalWord, int lineWidth)
    {
        // Measures wrapping without rendering. CJK characters in U+4E00 to U+9FA5 and the listed
        // full-width punctuation weigh 1.9, and every other char weighs 1. A line breaks when the
        // running total would exceed lineWidth. Null or empty input counts as one line, and only
        // the line number is returned; the StringBuilder is not.
        Debuger.Deb.Log("内容：" + originalWord);

        //当前应该处理的行数
        int lineNumber = 1;
        if (string.IsNullOrEmpty(originalWord))
        {
            Debuger.Deb.Log("文本为空！！！！！！！");
            return lineNumber;
        }
        StringBuilder sb = new StringBuilder();
        Regex re = new Regex("[，。；？~！：‘“”’【】（）]");
        float currentLineTotalLength = 0;
        char[] wordDataArray = originalWord.ToCharArray();
        for (int i = 0; i < wordDataArray.Length; i++)
        {
            if (wordDataArray[i] >= 0x4e00 && wordDataArray[i] <= 0x9fa5)
            {
                currentLineTotalLength = currentLineTotalLength + 1.9f;
                if (currentLineTotalLength > (lineWidth))
                {
                    // Stepping i back makes the loop measure the same character again at the start
                    // of the new line. For example, with width 53 the 28th CJK character raises
                    // 51.3 to 53.2, breaks the line, and is counted again from 0 as 1.9.
                    i--;
                    sb.Append('\n');
                    currentLineTotalLength = 0;
                    lineNumber = lineNumber + 1;
                }
                else
                {
                    sb.Append(wordDataArray[i]);
                }
            }
            else if (re.IsMatch(wordDataArray[i].ToString()))
            {
                currentLineTotalLength = currentLineTotalLength + 1.9f;
                if (currentLineTotalLength > (lineWidth))
                {
                    i--;
                    sb.Append('\n');
                    currentLineTotalLength = 0;
                    lineNumber = lineNumber + 1;
                }
                else
                {
                    sb.Append(wordDataArray[i]);
                }
            }
            else
            {
                // Every character outside the CJK range and the listed punctuation, including
                // ASCII letters, digits, spaces and the ASCII ':' of " : ", weighs 1.
                currentLineTotalLength = currentLineTotalLength + 1;
                if (currentLineTotalLength > (lineWidth))
                {
                    i--;
                    sb.Append("\n");
                    currentLineTotalLength = 0;
                    lineNumber = lineNumber + 1;
                }
                else
                {
                    sb.Append(wordDataArray[i]);
                }
            }
        }
        Debuger.Deb.Log("行数：" + lineNumber);
        return lineNumber;
    }

    /// <summary>
    /// Wraps text with CJK characters and the listed punctuation weighing 2 and other characters 1,
    /// re-measuring the breaking character on the next line. Besides returning the wrapped string,
    /// it writes fristLineCharCount on the first break it meets while that is zero and adds each
    /// later break to lineCount.
    /// </summary>
    public string WarpWord(string originalWord, int lineWidth)
    {
        if (string.IsNullOrEmpty(originalWord))
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        Regex re = new Regex("[，。；？~！:‘“”’【】（）]");
        int wordlength = 0;
        char[] wordDataArray = originalWord.ToCharArray();
        for (int i = 0; i < wordDataArray.Length; i++)
        {
            if (wordDataArray[i] >= 0x4e00 && wordDataArray[i] <= 0x9fa5)
            {
                wordlength = wordlength + 2;
                if (wordlength > (lineWidth))
                {
                    i--;
                    sb.Append('\n');
                    // Only the first break seen while fristLineCharCount is zero records the split
                    // point; later breaks count as extra lines.
                    if (fristLineCharCount == 0)
                    {
                        fristLineCharCount = sb.ToString().Length;
                    }
                    else
                    {
                        lineCount++;
                        Debuger.Deb.Log("换行了！！" + lineCount);
                        // isCn ends true only when the last counted break fell on a CJK character;
                        // the other two branches set it false.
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
                        Debuger.Deb.Log("换行了！！" + lineCount);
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
                        Debuger.Deb.Log("换行了！！" + lineCount);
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
        // Writes to the item_Chat template, not to any created row, so it only affects rows
        // created afterwards.
        item_Chat.GetComponent<UIListItem>().width = width;
        item_Chat.GetComponent<UIListItem>().height = height;
    }

    void BtnCloseClick(IUIObject obj)
    {
        // Plays the button sound and moves the game state machine to the main menu state; this
        // object is not destroyed here.
        MusicCtrl1.Instance.PlayButtonSound();
        GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
    }


}
