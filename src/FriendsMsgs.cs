/*
 * Singleton that keeps the last friend list received from the server. Instance creates its own
 * scene-persistent object on first access. The reply handler is registered in Start and removed in
 * OnDestroy. SendCTGMsg asks for the list, and the handler replaces friendList and raises
 * isNewMsg.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 该类主要是当获取到好友请求消息之后自动执行的
/// </summary>
public class FriendsMsgs : MonoBehaviour
{
    private static FriendsMsgs instance = null;
    public bool isNewMsg = false;
    /// <summary>
    /// 好友找你玩的请求信息
    /// </summary>
    public List<SFriendInfo> friendList = new List<SFriendInfo>();
    public static FriendsMsgs Instance
    {
        get
        {
            if (instance == null)
            {
                // Created on first access and kept across scene loads, so all callers share one
                // list.
                GameObject obj = new GameObject("FriendsMsgs");
                instance = (FriendsMsgs)obj.AddComponent(typeof(FriendsMsgs));
                GameObject.DontDestroyOnLoad(instance);
            }
            return instance;
        }
    }

	void Start ()
    {
        Init();
	}
	
	void Update ()
    {
        
	}

    void OnDestroy()
    {
        Uninit();
    }

    public void Init()
    {
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_FriendListRelt>(CMsg_GTC_FriendListReltCallBack);
    }

    public void Uninit()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_FriendListRelt>(CMsg_GTC_FriendListReltCallBack);
    }

    #region 获取好友请求的村信息
    private void CMsg_GTC_FriendListReltCallBack(string peerId, CMsg_GTC_FriendListRelt message)
    {
        friendList.Clear();
        // Only the first m_ubCount entries of the message array are copied, and the old list is
        // cleared first, so each reply replaces rather than appends.
        for (int i = 0; i < message.m_ubCount; i++)
        {
            friendList.Add(message.m_stFriendList[i]);
        }
        isNewMsg = true;
    }
    #endregion

    public void SendCTGMsg()
    {
        CMsg_CTG_FriendListReq req = new CMsg_CTG_FriendListReq();
        NetworkMaster.Instance.SendMsg(req);
    }

    public List<SFriendInfo> GetFriendsMsg()
    {
        // Returns the live list, not a copy, so a later reply clears and refills what callers
        // already hold.
        return friendList;
    }
}
