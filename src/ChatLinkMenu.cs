using UnityEngine;

/// <summary>
/// Menu popped up by tapping a player name in the chat: start a private chat with that player,
/// send a friend request, or close. Any choice closes the menu.
/// </summary>
public class ChatLinkMenu : MonoBehaviour
{
    public TextMesh tmPlayerName;
    public UIButton btnPrivateChat;
    public UIButton btnAddFriend;
    public UIButton btnClose;

    private uint playerID;
    private string playerName;
    private ChatMgr chatMgr;

    void Start()
    {
        btnPrivateChat.SetValueChangedDelegate(BtnPrivateChatClick);
        btnAddFriend.SetValueChangedDelegate(BtnAddFriendClick);
        btnClose.SetValueChangedDelegate(BtnCloseClick);
    }

    /// <summary>
    /// The chat line passes the name as shown, with its padding and colon; they are removed here.
    /// </summary>
    public void SetData(uint id, string name, ChatMgr mgr)
    {
        playerID = id;
        playerName = name.Replace(" ", string.Empty).Replace(":", string.Empty);
        chatMgr = mgr;
        tmPlayerName.text = playerName;
    }

    void BtnPrivateChatClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        chatMgr.privateChatMgr.AddNewPrivateChat(playerID, playerName);
        Chat_Popup chatPopup = MelreriaTools.IR(MelreriaTools_PathMgr.ChatWindowPath, chatMgr.chatWindowAnchor.parent, chatMgr.chatWindowAnchor.position).GetComponent<Chat_Popup>();
        chatPopup.SetData(playerID, playerName, chatMgr);
        Destroy(gameObject);
    }

    void BtnAddFriendClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        CMsg_CTG_AddFriendReq req = new CMsg_CTG_AddFriendReq();
        req.m_unRoleID = playerID;
        NetworkMaster.Instance.SendMsg(req);
        Destroy(gameObject);
    }

    void BtnCloseClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        Destroy(gameObject);
    }
}
