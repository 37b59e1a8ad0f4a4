/*
 * Collects one chat line in a pop-up dialog and sends it as a world message, a horn message or a
 * private message to one player. SetData picks the mode, shows the matching header and registers
 * the network result handlers that mode needs. OnDestroy removes those handlers under the same
 * flags, so isSendWorldMsg and isHorn must not change in between. Update rewraps typed text into
 * width-limited lines, and each send path strips those line breaks again, caps the length and
 * prefixes the sender's name. World and private sends go out directly, while a horn send first
 * asks the server to use an item and broadcasts only when that item-use result reports success.
 */
using UnityEngine;

public class Chat_SendChatMsg : MonoBehaviour
{
    private const int privateDelayTime = 3;

    private const int worldDelayTime = 10;

    public UIButton btnSend;//发送按钮
    public UIButton m_btnCancel;//取消按钮

    public TextMesh tmTitle;//标题“请输入想要说的内容”

    public TextShower tmInputText;//聊天文本

    /// <summary>
    /// Measured in width units: a CJK ideograph or one of the listed full-width punctuation marks
    /// counts 2, and any other character counts 1.
    /// </summary>
    public int lineWidth = 20;//单行字符总长度
    /// <summary>
    /// Applied after line breaks are removed: longer content is cut to its first textTotalLength
    /// characters, so with 20 a 25-character message loses its last 5.
    /// </summary>
    public int textTotalLength = 20;//字符串的容量


    /// <summary>
    /// Holds the wrapped text, including the line breaks Update inserted, that Update last wrote
    /// back to the input.
    /// </summary>
    private string m_oldStr;//老的字符串

    public TitleTipsDes m_titleTipsPre;

    public GameObject noticeWorldPic;
    public GameObject normalWorldPic;

    private TitleTipsDes m_titleTips;
    private GameObject m_chatGamobject;

    public ChatMgr chatMgr;

    private Chat_Popup pop;

    //这个ID用于填写要发送私聊消息的玩家
    private int ID;

    //判断是发送世界消息还是私聊消息
    private bool isSendWorldMsg;

    //判断是不是喇叭消息
    private bool isHorn;

    //这个延迟的计算时间为 3 s , 只能发送私聊消息和交易消息
    private int privateDelay;
    /// <summary>
    /// Called once per second by InvokeRepeating after a successful private send; it counts
    /// privateDelay down to zero and no lower.
    /// </summary>
    private void CalcPrivateDelay()
    {
        if (privateDelay > 0)
        {
            privateDelay--;
        }
    }

    //这个延迟计算时间为 10 s , 只能发送世界消息
    private int worldDelay;
    // The time the world cooldown ends; static, as the dialog is destroyed on each send.
    private static float worldDelayEnd;
    /// <summary>
    /// Called once per second after a world send; with a zero start delay the first call runs at
    /// once, so the count drops from 10 to 9 immediately.
    /// </summary>
    private void CalcWorldDelay()
    {
        if (worldDelay > 0)
        {
            worldDelay--;
        }
    }

    private string playerName;
    public string PlayerName
    {
        get 
        {
            return playerName; 
        }

        set 
        {
            playerName = value; 
        }
    }

    //发送私聊/世界消息
    public void SetData(int uID, string name ,bool isSendWorldMsg, bool isHorn,ChatMgr chatMgr, Chat_Popup pop)
    {
        //传递管理器
        this.pop = pop;
        this.chatMgr = chatMgr;

        //初始化
        PlayerName = name;
        tmTitle.text = TextManager.Instance.GetString(18, new string[] { PlayerName }, 1);
        ID = uID;
        tmInputText.textMesh.text = string.Empty;
        tmInputText.realString = string.Empty;

        //赋私聊/世界消息的布尔值
        this.isSendWorldMsg = isSendWorldMsg;
        this.isHorn = isHorn;
        //如果发送的是世界消息
        if (isSendWorldMsg)
        {
            //如果是喇叭消息
            if (this.isHorn)
            {
                normalWorldPic.SetActive(false);
                noticeWorldPic.SetActive(true);
                tmTitle.gameObject.SetActive(false);
            }
            //如果不是喇叭消息
            else
            {
                normalWorldPic.SetActive(true);
                noticeWorldPic.SetActive(false);
                tmTitle.gameObject.SetActive(false);
            }
        }
        //如果发送的是私聊消息
        else
        {
            // Only private mode waits for a per-send result, so only it registers this handler,
            // and OnDestroy removes it when isSendWorldMsg is false.
            NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<CMsg_CHTC_PrivateChatRelt>(
                this.CMsg_CHTC_PrivateChatReltCallBack));

            normalWorldPic.SetActive(false);
            noticeWorldPic.SetActive(false);
            tmTitle.gameObject.SetActive(true);

            Debuger.Deb.Log("注册了私聊消息回调");
        }

        // Horn mode needs the item-use result, because the horn broadcast is sent from that
        // callback rather than from the send button.
        if (this.isHorn)
        {
            NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<CMsg_GTC_UseItemRelt>(
                this.CMsg_GTC_UseItemReltCallBack));
        }
    }

    //发送喇叭消息
    public void SetData(bool isSendWorldMsg, bool isHorn,ChatMgr chatMgr)
    {
        //传递管理器
        this.chatMgr = chatMgr;

        //初始化
        tmInputText.textMesh.text = string.Empty;
        tmInputText.realString = string.Empty;

        //赋私聊/世界消息的布尔值
        this.isSendWorldMsg = isSendWorldMsg;
        this.isHorn = isHorn;
        //如果发送的是世界消息
        if (isSendWorldMsg)
        {
            //如果是喇叭消息
            if (this.isHorn)
            {
                normalWorldPic.SetActive(false);
                noticeWorldPic.SetActive(true);
                tmTitle.gameObject.SetActive(false);
            }
            //如果不是喇叭消息
            else
            {
                normalWorldPic.SetActive(true);
                noticeWorldPic.SetActive(false);
                tmTitle.gameObject.SetActive(false);
            }
        }
        //如果发送的是私聊消息
        else
        {
            NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<CMsg_CHTC_PrivateChatRelt>(
                this.CMsg_CHTC_PrivateChatReltCallBack));

            noticeWorldPic.SetActive(false);
            tmTitle.gameObject.SetActive(true);

            Debuger.Deb.Log("注册了私聊消息回调");
        }

        if (this.isHorn)
        {
            NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<CMsg_GTC_UseItemRelt>(
                this.CMsg_GTC_UseItemReltCallBack));
        }
    }

    /// <summary>
    /// Handles the server's reply to a private send: results 0 and 2 only show a prompt, while
    /// result 1 starts the private countdown, closes the dialog and records chatMsgContent in the
    /// per-player record, the known-partner dictionary and, when a popup was passed in, its private
    /// record list.
    /// </summary>
    private void CMsg_CHTC_PrivateChatReltCallBack(string peerID, CMsg_CHTC_PrivateChatRelt msg)
    {
        Debuger.Deb.Log("私聊回调");

        if (msg.m_nResult == 0)
        {
            MelreriaTools.ShowPw(1750);
        }
        else if (msg.m_nResult == 1)
        {
            privateDelay = privateDelayTime;
            InvokeRepeating("CalcPrivateDelay", 0, 1);

            MelreriaTools.ShowPw(535);

            // Unity's Destroy takes effect after the current update, so the record writes below
            // still run with this component's fields.
            Destroy(gameObject);
            
            //给 Chat_PrivateChatRecord 写入
            Chat_PrivateChatRecord.Instance.WriteInChatRecordByPlayerName(
                    PlayerName, 
                    chatMsgContent);

            //刷新 dic
            if (!PlayerDataCtrl.Instance.dicPriChatPlayerIDs.ContainsKey((uint)ID))
            {
                // The ContainsKey guard keeps a repeat send to the same player from throwing on a
                // duplicate key.
                PlayerDataCtrl.Instance.dicPriChatPlayerIDs.Add((uint)ID,PlayerName);
            }

            //给 Chat_Popup 中的私聊记录写入这个消息
            if (pop != null)
            {
                //把这条记录写到私聊界面的记录查看中
                pop.AddPrivateRecordData(chatMsgContent);
            }
        }
        else if (msg.m_nResult == 2)
        {
            MelreriaTools.ShowPw(1751);
        }
    }

    
    
    //私聊的消息(或者当前的消息)，可以用 (PlayerDataCtrl.Instance.m_strName + ":" + tmInputText.realString)
    //获取。但像世界消息和喇叭消息的话，你发送的那条消息需要在服务器那里经过一段时间才
    //能传过来然后才能显示在界面上。
    /// <summary>
    /// 一条聊天信息内容
    /// </summary>
    private string chatMsgContent;

    private void CMsg_CHTC_TransChatCallBack(string peerID, CMsg_CHTC_TransChat msg)
    {
        Debuger.Deb.Log("世界消息转发");
    }

    //根据挤字换行方式
    private string StringChangeLine(string originalWord, int lineWidth)
    {
        //动态创建的字符串
        System.Text.StringBuilder strBldr = new System.Text.StringBuilder();
        // Only these full-width marks count as punctuation; ASCII punctuation falls through to the
        // one-unit branch.
        System.Text.RegularExpressions.Regex isPunc = new System.Text.RegularExpressions.Regex("[，。；？~！：‘“”’【】（）]");

        //一行的总宽度
        int lineAdd = 0;
        //遍历每个字符
        char[] oldStrArr = originalWord.ToCharArray();
        // Sums character widths; when a character would push the running width past lineWidth, it
        // emits a newline, resets the sum and steps i back so that character starts the next line.
        // Example with lineWidth 4 and "ab中c": a=1, b=2, 中=4 fits, c=5 overflows, giving "ab中\nc".
        for (int i = 0; i < oldStrArr.Length; i++)
        {
            //如果该字符为汉字
            if (oldStrArr[i] >= 0x4E00 && oldStrArr[i] <= 0x9FA5)
            {
                // Characters from 0x4E00 to 0x9FA5, the CJK unified ideograph block, take two
                // units.
                lineAdd += 2;   //给出两个字符的宽度

                if (lineAdd > lineWidth)
                {
                    // Decrementing i, then letting the loop increment it, retries this same
                    // character after the line break with lineAdd back at zero.
                    i--;
                    strBldr.Append("\n");
                    lineAdd = 0;
                }
                else
                {
                    strBldr.Append(oldStrArr[i]);
                }
            }
            //如果该字符为标点符号
            else if (isPunc.IsMatch(oldStrArr[i].ToString()))
            {
                lineAdd += 2;   //给出两个字符的宽度

                if (lineAdd > lineWidth)
                {
                    i--;
                    strBldr.Append("\n");
                    lineAdd = 0;
                }
                else
                {
                    strBldr.Append(oldStrArr[i]);
                }
            }
            //如果该字符为英文数字字符
            else
            {
                lineAdd += 1;   //只有一个字符的宽度

                if (lineAdd > lineWidth)
                {
                    i--;
                    strBldr.Append("\n");
                    lineAdd = 0;
                }
                else
                {
                    strBldr.Append(oldStrArr[i]);
                }
            }
        }

        return strBldr.ToString();

    }


    void Start()
    {
        btnSend.SetValueChangedDelegate(BtnSendMsgClick);
        m_btnCancel.SetValueChangedDelegate(BtnCloseClick);
    }

    void OnDestroy()
    {
        // World mode registered no private result handler, so this branch has nothing to remove.
        if (isSendWorldMsg)
        { 
        }
        else
        {
            NetworkHandlerRegistry.Instance.UnregistHandler(
                        new NetworkHandlerRegistry.Handler<CMsg_CHTC_PrivateChatRelt>(
                        this.CMsg_CHTC_PrivateChatReltCallBack));
        }

        if (isHorn)
        {
            NetworkHandlerRegistry.Instance.UnregistHandler(
                new NetworkHandlerRegistry.Handler<CMsg_GTC_UseItemRelt>(
                this.CMsg_GTC_UseItemReltCallBack));
        }
    }

    /// <summary>
    /// Handles the item-use reply for horn sends: 0 shows a prompt, 1 sends the horn broadcast, 2
    /// opens the quick-buy window for item 9002 with count 1, and 3 does nothing.
    /// </summary>
    private void CMsg_GTC_UseItemReltCallBack(string peerID, CMsg_GTC_UseItemRelt msg)
    {
        //如果回发的包中 消息类型result  
        //表示返回的是喇叭道具的使用情况
        if (msg.m_uResult == 0)
        {
            MelreriaTools.ShowPw(1750);
        }
        //回发为 使用成功
        else if (msg.m_uResult == 1)
        {
            // The content is read from the input when the reply arrives, not at click time, and
            // gets the same newline strip and length cap as the other send paths.
            string contentStr = tmInputText.realString.Replace("\n",string.Empty);
            if (contentStr.Length > textTotalLength)
            {
                contentStr = contentStr.Remove(textTotalLength);
            }


            //发送广播
            chatMgr.HornCount--;
            // The horn broadcast is sent with chat type 2; the plain world path below uses 1.
            CMsg_CTCH_PublicChat entity = new CMsg_CTCH_PublicChat();
            entity.m_ChatType = 2;
            entity.m_szContent = PlayerDataCtrl.Instance.m_strName + ":" + contentStr;
            NetworkManager.GetInstanceCS().SendMsg(entity, true);

            Debuger.Deb.Log("发送了喇叭消息，目标玩家ID：" + entity.m_ChatType + "，发送的内容：" +
                PlayerDataCtrl.Instance.m_strName + ":" + contentStr);

            //关闭自身
            Destroy(gameObject);
        }
        //回发为 道具数量不足
        else if (msg.m_uResult == 2)
        {
            NetworkShowCtrl.instance.ShowFastBuyCommon(9002, 1);//回发为 道具数量不足
        }
        //回发为 有在CD阶段/Buff阶段
        else if (msg.m_uResult == 3)
        {
        }
    }

    void BtnCloseClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        gameObject.GetComponent<ShowBoxActions>().CloseBox(this.gameObject);
    }
    
    void BtnSendMsgClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();

        //发送的消息有禁言需求
        if (PlayerDataCtrl.Instance.limitChatTime > 0)
        {
            // A positive limitChatTime blocks every mode: a limit window opens under chatMgr and
            // the dialog closes before the empty check or any send.
            MelreriaTools.IR(
                MelreriaTools_PathMgr.Chat_LimitChatWindowPath, chatMgr.transform, 
                chatMgr.chatLimitChatWinAnchor.position);

            //销毁界面
            if (this.gameObject != null)
            {
                Destroy(this.gameObject);
            }
            return;
        }

        //如果消息为空或只有空格的话也不用发送
        if (string.IsNullOrEmpty(tmInputText.realString.Trim()))
        {
            // Whitespace-only input counts as empty, because the text is trimmed before the check.
            MelreriaTools.ShowPw(603);
            return;
        }
           
        //发送世界消息和大喇叭消息
        if (isSendWorldMsg)
        {
            //发送喇叭消息
            if (isHorn)
            {
                //发送使用喇叭道具的消息
                CMsg_CTG_UseItemReq entity = new CMsg_CTG_UseItemReq();
                // Only the item-use request goes out here; the message content is sent later from
                // CMsg_GTC_UseItemReltCallBack on success.
                entity.m_unItemID = 9002;
                NetworkMaster.Instance.SendMsg(entity);

                Debuger.Deb.Log("发送了使用喇叭道具的请求");

            }
            //发送普通的世界消息
            else
            {

                //屏蔽换行符
                string contentStr = tmInputText.realString.Replace("\n",string.Empty);
                if (contentStr.Length > textTotalLength)
                {
                    contentStr = contentStr.Remove(textTotalLength);
                }

                // Either check blocks the send: worldDelay covers this dialog's own countdown, and
                // worldDelayEnd covers sends from earlier dialogs. After a send at Time.time 100,
                // any world send before 110 shows the cooldown prompt.
                if (worldDelay > 0 || Time.time < worldDelayEnd)
                {
                    MelreriaTools.ShowPw(1754);
                    return;
                }

                worldDelay = worldDelayTime;
                worldDelayEnd = Time.time + worldDelayTime;
                InvokeRepeating("CalcWorldDelay", 0, 1);
                CMsg_CTCH_PublicChat entity = new CMsg_CTCH_PublicChat();
                entity.m_ChatType = 1;
                entity.m_szContent = PlayerDataCtrl.Instance.m_strName + ":" + contentStr;
                NetworkManager.GetInstanceCS().SendMsg(entity, true);
                Destroy(this.gameObject);

                Debuger.Deb.Log("发送了世界消息，消息类型：" + entity.m_ChatType + "，内容：" +
                    PlayerDataCtrl.Instance.m_strName + ":" + contentStr);
            }
            
            
        }
        //私聊消息
        else
        {
            //屏蔽换行符
            string contentStr = tmInputText.realString.Replace("\n",string.Empty);
            if (contentStr.Length > textTotalLength)
            {
                contentStr = contentStr.Remove(textTotalLength);
            }

            // The private path does not close the dialog here; that happens in
            // CMsg_CHTC_PrivateChatReltCallBack when the result is 1.
            CMsg_CTCH_PrivateChat entity = new CMsg_CTCH_PrivateChat();
            entity.m_unFriendID = (uint)ID;
            entity.m_szContent = PlayerDataCtrl.Instance.m_strName + ":" + contentStr;
            NetworkManager.GetInstanceCS().SendMsg(entity, true);


            // The chatMsgContent built below keeps the name prefix and the newline strip but skips
            // the length cap, so the recorded text can be longer than what was sent.
            Debuger.Deb.Log("发送了私聊消息，目标玩家ID：" + entity.m_unFriendID + " 玩家ID：" + ID + " 内容：" +
                tmInputText.realString);

            //获取当前的聊天信息
            chatMsgContent =  PlayerDataCtrl.Instance.m_strName + ":" + tmInputText.realString.Replace("\n", string.Empty);
        }


    }

    void Update()
    {

        // Runs only when the visible text differs from what was last wrapped, so unchanged input
        // is not rewrapped every frame.
        if (m_oldStr != tmInputText.textMesh.text)
        {
            //输入的长度超过了界定限制后
            if (tmInputText.textMesh.text.Length > textTotalLength)
            {
                Debuger.Deb.Log("Chat_SendChatMsg 中截断了文字,但不执行");
                
            }

            //截字，屏蔽换行符
            tmInputText.textMesh.text = StringChangeLine(
                tmInputText.textMesh.text.Replace("\n", string.Empty),
                lineWidth);
            // realString takes the wrapped text with its inserted line breaks, which is why every
            // send path strips "\n" again before sending.
            tmInputText.realString = tmInputText.textMesh.text;

            //刷新字符串
            m_oldStr = tmInputText.textMesh.text;


           
        } 
    }
}
