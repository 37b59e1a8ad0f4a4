/*
 * Shows one player name in a private-chat row and, when the button on the same GameObject is
 * pressed, opens a Chat_Popup for that player under the ChatMgr's chatWindowAnchor. SetDisplayData
 * has to run before any click, because the click handler reads the Mgr, Id and PlayerName stored
 * there.
 */
using UnityEngine;

public class Chat_PrivateItemInfo : MonoBehaviour
{
    //显示玩家名字的文字条目
    public TextMesh tmPlayerName;

    //与 Chat_PrivateItemInfo 一同挂载的发起私聊按钮
    UIButton btnPrivateChat;

    ChatMgr Mgr;

    private string playerName;
    public string PlayerName
    {
        get
        { return playerName; }

        set
        { playerName = value; }
    }

    private uint id;
    public uint Id
    {
        get
        { return id; }

        set
        { id = value; }
    }

	// Use this for initialization
	void Start () 
    {
        // The UIButton is looked up on this same GameObject, so both components must be attached
        // together.
        btnPrivateChat = this.gameObject.GetComponent<UIButton>();
        // 注册按钮委托
		btnPrivateChat.SetValueChangedDelegate(BtnPrivateChatItemClick);
	}
	
	void Update()
    {
	
	}


    //按下 与 Chat_PrivateItemInfo 一同挂载的发起私聊按钮
    void BtnPrivateChatItemClick(IUIObject obj)
    {
        // The popup is placed under the anchor's parent at the anchor's position and then given
        // this entry's id, name and ChatMgr.
        Chat_Popup chatPopup = MelreriaTools.IR(MelreriaTools_PathMgr.ChatWindowPath, Mgr.chatWindowAnchor.parent, Mgr.chatWindowAnchor.position).GetComponent<Chat_Popup>();
        chatPopup.SetData(Id, PlayerName, Mgr);

        Debuger.Deb.Log("ID 为：" + Id);
    }

    public void SetDisplayData(uint id, string playerName,ChatMgr chatMgr)
    {
        //显示玩家名
        tmPlayerName.text = playerName;

        // Kept so a later click can find the chat window anchor and pass the manager on to the
        // popup.
        Mgr = chatMgr;

        //本地存储
        PlayerName = playerName;
        Id = id;

        Debuger.Deb.Log("ID 为：" + Id);

    }
	
}
