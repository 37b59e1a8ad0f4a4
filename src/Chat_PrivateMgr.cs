/*
 * Builds the private-chat contact list. ExtractPriChtPlayerList walks PlayerDataCtrl's
 * dicPriChatPlayerIDs and hands each id and name to AddNewPrivateChat, which puts the name into
 * the last created row or, when there is no row yet or that row is full, creates a new row from
 * the PrivateItemGroup prefab in the scroll list. LastItemGroup is the only state kept between
 * calls and alone decides whether a new row is made.
 */
using UnityEngine;
using System.Collections.Generic;

//私聊界面上的管理器
public class Chat_PrivateMgr : MonoBehaviour
{
    public ChatMgr chatMgr;


    /// <summary>
    /// Prefab for one row; it must carry a Chat_PrivateItemGroupMgr, which GetComponent reads after
    /// the list creates the item.
    /// </summary>
    public GameObject PrivateItemGroup;
    public UIScrollList list;

    //元素的索引，当前的 PrivateItemGroup 具备的玩家名条目数
    private int itemIndex;
    
    //最近出现的 PrivateItemGroup ， 组件为 Chat_PrivateItemGroupMgr
    private Chat_PrivateItemGroupMgr lastItemGroup;

    public Chat_PrivateItemGroupMgr LastItemGroup
    {
        get { return lastItemGroup; }
        set { lastItemGroup = value; }
    }


    private uint playerID;
    public uint PlayerID
    {
        get
        { return playerID; }

        set
        { playerID = value; }
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void ExtractPriChtPlayerList()
    {
        // Logs how many private-chat partners are stored before the rows are built.
        Debuger.Deb.Log("——当前的私聊对象数量："+PlayerDataCtrl.Instance.dicPriChatPlayerIDs.Count);

        //存储
        foreach (KeyValuePair<uint, string> record in PlayerDataCtrl.Instance.dicPriChatPlayerIDs)
        {
            // Names are appended after any rows already present; nothing here clears earlier rows
            // or LastItemGroup, so each call adds the whole dictionary again.
            AddNewPrivateChat(record.Key,record.Value);
        }
    }

    
    /// <summary>
    /// With four names per row, the fifth name finds LastItemGroup full and starts a second row;
    /// ten names give rows of 4, 4 and 2, in dictionary order.
    /// </summary>
    public void AddNewPrivateChat(uint id,string name)
    {
        //如果这是第一个添加的好友名
        if (LastItemGroup == null)
        {
            //创建出一个新的 GroupItem
            UIListItem listItem = list.CreateItem(PrivateItemGroup) as UIListItem;
            // privateMgr must be set before AddPrivateChat, because the row passes
            // privateMgr.chatMgr on to the entry it fills.
            Chat_PrivateItemGroupMgr itemGroupEntity = listItem.GetComponent<Chat_PrivateItemGroupMgr>();

            //给予玩家信息
            itemGroupEntity.privateMgr = this;

            //添加新的玩家私聊记录
            itemGroupEntity.AddPrivateChat(id,name);

            //刷新 lastItemGroup
            LastItemGroup = itemGroupEntity;
        }
        //如果不是第一个添加的好友名
        else
        {
            //如果最近的 GroupItem 还没填满好友名
            if (LastItemGroup.IsFulled == false)
            {
                //添加进最近的一个 GroupItem 中
                LastItemGroup.AddPrivateChat(id,name);
            }
            //或者最近的 GroupItem 已经填满了好友名
            else
            {
                //创建出一个新的 GroupItem
                UIListItem listItem = list.CreateItem(PrivateItemGroup) as UIListItem;
                // Same creation steps as for the first name; the new row then becomes
                // LastItemGroup, so later names go into it until it is full.
                Chat_PrivateItemGroupMgr itemGroupEntity = listItem.GetComponent<Chat_PrivateItemGroupMgr>();

                //给予玩家信息
                itemGroupEntity.privateMgr = this;

                //添加新的玩家私聊记录
                itemGroupEntity.AddPrivateChat(id,name);

                //刷新 lastItemGroup
                LastItemGroup = itemGroupEntity;
            }

        }

        

    }
    
    



}
