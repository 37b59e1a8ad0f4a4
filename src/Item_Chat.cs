/*
 * One line in the chat list: the sender's name is a clickable link, and the message follows it.
 * SetData fills the name, sizes the link's collider from a temporary collider fitted to the name
 * text and gives TextChangeLine the string "name : content". Setting PlayerName colours the line
 * green when the sender is the local player and the message is not a horn message, so isHorn must
 * be set before SetData. Clicking the link opens a ChatLinkMenu for anyone other than the local
 * player.
 */
using UnityEngine;

//聊天列表中的一条聊天条目
public class Item_Chat : MonoBehaviour
{
    public UIButton btnNameLink;//玩家名的链接按钮
    public TextMesh tmPlayerName;//玩家名
    public TextMesh tmContent;//聊天内容
    public TextChangeLine tcContent;//负责内容换行
    public UIPicture picSymbol;//名字下方的标记图
    public GameObject nameMask;

    public ChatMgr chatMgr;

    //是否为喇叭消息
    public bool isHorn;

    private int charWidth;
    private int lineCharTotal;
    private int otherLineWidth;
    private int fristLineCharCount;

    private BoxCollider btnNameLinkCollider;
    private BoxCollider itemCollider;

    //自己发的消息所用的颜色
    private Color selfColor = new Color(0f, 0.7137255f, 0.11764706f);

    private int nameCharLength;
    public int NameCharLength
    {
        get { return nameCharLength; }
        set { nameCharLength = value; }
    }

    /// <summary>
    /// Setting the width also shows the symbol picture and stretches both it and the name mask to
    /// the same width.
    /// </summary>
    private float nameColliderLength;
    public float NameColliderLength
    {
        get { return nameColliderLength; }
        set
        {
            picSymbol.gameObject.SetActive(true);
            nameColliderLength = value;

            //标记图和遮罩的宽度跟随名字的宽度
            SetPicWidth(picSymbol.gameObject, nameColliderLength);
            SetPicWidth(nameMask, nameColliderLength);
        }
    }

    private string playerName;
    public string PlayerName
    {
        get { return playerName; }
        set
        {
            //如果是自己发的非喇叭消息，换成自己的颜色
            if (value == PlayerDataCtrl.Instance.m_strName && !isHorn)
            {
                // Only the local player's non-horn lines are recoloured; other lines keep the
                // colours already on the text.
                Debuger.Deb.Log("是我自己");
                tmPlayerName.color = selfColor;
                tmContent.color = selfColor;
            }

            playerName = value;
            // The getter returns the name with " : " appended, for example "Bob : ", and the click
            // handler strips spaces and colons again before comparing.
            playerName = playerName + " : ";
            tmPlayerName.text = playerName;
        }
    }

    private uint playerID;
    public uint PlayerID
    {
        get { return playerID; }
        set { playerID = value; }
    }

    //设置图片的横向宽度
    private void SetPicWidth(GameObject target, float width)
    {
        // Width is written straight into the local x scale, so a width of 120 gives scale.x 120.
        Vector3 scale = target.transform.localScale;
        scale.x = width;
        target.transform.localScale = scale;
    }

    void Start()
    {
        btnNameLink.SetValueChangedDelegate(BtnNameLinkClick);
    }

    void Update()
    {
    }

    //取消名字的链接
    public void CancellationLink()
    {
        // Uses the collider found by SetNameLinkCollider, so this only works after SetData.
        picSymbol.gameObject.SetActive(false);
        btnNameLinkCollider.enabled = false;
    }

    //调整条目碰撞体的纵向中心和高度
    private void CalcCollider(int centerY, int sizeY)
    {
        // Only the vertical centre and height change; x and z are kept.
        Vector3 vec = itemCollider.center;
        vec.y = centerY;
        itemCollider.center = vec;

        vec = itemCollider.size;
        vec.y = sizeY;
        itemCollider.size = vec;

        // The list item's height follows the collider height so list spacing matches.
        if (gameObject.GetComponent<UIListItem>() != null)
        {
            gameObject.GetComponent<UIListItem>().height = sizeY;
        }
    }

    //点击玩家名
    private void BtnNameLinkClick(IUIObject obj)
    {
        //点击的不是自己时才弹出菜单
        if (PlayerName.Replace(" ", string.Empty).Replace(":", string.Empty) != PlayerDataCtrl.Instance.m_strName)
        {
            // The comparison strips spaces and colons from the whole name, so a name that itself
            // contains them no longer matches the local player and opens the menu.
            ChatLinkMenu linkMenu = MelreriaTools.IR(MelreriaTools_PathMgr.ChatLinkMenuPath, chatMgr.transform,
                chatMgr.chatLinkMenuAnchor.position).GetComponent<ChatLinkMenu>();
            linkMenu.SetData(PlayerID, PlayerName, chatMgr);

            Debuger.Deb.Log("点击的 Link 的 玩家ID为：" + PlayerID);
        }
    }

    /// <summary>
    /// This overload also sets the player id and ChatMgr used by the link click and clears the
    /// content text; the other overload does neither.
    /// </summary>
    public void SetData(uint id, string name, string content, ChatMgr cMgr, int charWidth, int lineChatTotal, int otherLineWidth)
    {
        tmContent.text = string.Empty;
        PlayerID = id;
        this.charWidth = charWidth;
        lineCharTotal = lineChatTotal;
        this.otherLineWidth = otherLineWidth;
        chatMgr = cMgr;

        PlayerName = name;
        NameCharLength = name.Length;

        // Must run after PlayerName is set, since the collider is sized from the name text
        // including " : ".
        SetNameLinkCollider();

        //内容前面带上玩家名
        tcContent.originalWord = PlayerName + content;
        // The content text starts with the decorated name, for example "Bob : hello".
        tcContent.isChangeLine = true;
    }

    //换行结束后的处理
    private void WrapLineEndHandler(int wrapLineCount)
    {
        Debuger.Deb.Log("行数：" + wrapLineCount);

        // Two wrapped lines set the collider centre to -27 and the height to 55; any other line
        // count keeps the current collider.
        if (wrapLineCount == 2)
        {
            CalcCollider(-27, 55);
        }
    }

    /// <summary>
    /// Keeps the existing player id and chatMgr, so a link click uses whatever was assigned before.
    /// </summary>
    public void SetData(string name, string content, int charWidth, int lineChatTotal, int otherLineWidth)
    {
        this.charWidth = charWidth;
        lineCharTotal = lineChatTotal;
        this.otherLineWidth = otherLineWidth;

        PlayerName = name;
        NameCharLength = name.Length;

        SetNameLinkCollider();

        //内容前面带上玩家名
        tcContent.originalWord = PlayerName + content;
        tcContent.isChangeLine = true;
    }

    //借助名字文本临时生成的碰撞体来设置名字链接按钮的碰撞范围
    private void SetNameLinkCollider()
    {
        itemCollider = gameObject.GetComponent<BoxCollider>();

        // When Unity adds a BoxCollider to an object with a mesh, it sizes the collider to the
        // mesh bounds, which gives the rendered width of the name.
        BoxCollider nameCollider = tmPlayerName.gameObject.AddComponent<BoxCollider>();
        NameColliderLength = nameCollider.size.x;

        btnNameLinkCollider = btnNameLink.gameObject.GetComponent<BoxCollider>();
        btnNameLinkCollider.center = nameCollider.center;
        btnNameLinkCollider.size = nameCollider.size;

        Vector3 linkSize = btnNameLinkCollider.size;
        // The height is fixed at 33 whatever the name text's height.
        linkSize.y = 33f;
        btnNameLinkCollider.size = linkSize;

        // The temporary collider is only a measuring aid and is removed once its size has been
        // copied.
        Destroy(nameCollider);
    }

    //把内容放到玩家名的后面
    private void CalcContentPosition(TextMesh tm)
    {
        Vector3 pos = tm.gameObject.transform.localPosition;
        // The content is placed 8 units after the name, so a name width of 120 puts it at x 128.
        pos.x = NameColliderLength + 8f;
        tm.transform.localPosition = pos;
    }
}
