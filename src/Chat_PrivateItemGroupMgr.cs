/*
 * Holds one row of up to four private-chat player entries in the contact list; each AddPrivateChat
 * call turns on the next slot of listItemPrivateInfo and fills it, and Chat_PrivateMgr reads
 * IsFulled to decide whether the next name needs a new row.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 好友名的组
/// </summary>
public class Chat_PrivateItemGroupMgr : MonoBehaviour
{
    
    public Chat_PrivateMgr privateMgr;
    public List<Chat_PrivateItemInfo> listItemPrivateInfo;

    //标识当前的好友是否已经填满了一行
    private bool isFulled;
    public bool IsFulled
    {
        get { return isFulled; }
        set { isFulled = value; }
    }
    //当前已存入的玩家名个数
    private int currDataCountRecord;

    public int CurrDataCountRecord
    {
        get { return currDataCountRecord; }
        set 
        {
            currDataCountRecord = value;
            // The fourth add brings the count to 4, which passes this test, so a row uses slots 0
            // to 3 and listItemPrivateInfo needs at least four entries.
            if (currDataCountRecord > 3)
            {
                IsFulled = true;
            }
        }
    }
    
    void Start()
    {

    }
	
	void Update()
    {
	
	}

    //添加一个玩家
    public void AddPrivateChat(uint id,string name)
    {
        CurrDataCountRecord++;
        // The count is raised first, so the first call fills index 0 and the fourth fills index 3.
        listItemPrivateInfo[CurrDataCountRecord - 1].gameObject.SetActive(true);
        listItemPrivateInfo[CurrDataCountRecord - 1].SetDisplayData(id,name,privateMgr.chatMgr);
    }
}
