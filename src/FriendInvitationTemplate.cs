/*
 * Loads invitation reward records from XML into a table keyed by ID and returns them by that id.
 * Each record holds a friend count and four item id/count pairs, all read as UInt32 by ParseNode.
 * GetTemplate answers from the same dictionary and returns null for ids that were not loaded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public class FriendInvitationTemplate
{
    public uint ID;                 // ID
    public uint TypeID;             // 座位类型
    public uint FriendNum;          // 邀请朋友数
    public uint ItemID1;            // 道具编号1
    public uint ItemNum1;           // 道具数量1
    public uint ItemID2;            // 道具编号2
    public uint ItemNum2;           // 道具数量2
    public uint ItemID3;            // 道具编号3
    public uint ItemNum3;           // 道具数量3
    public uint ItemID4;            // 道具编号4
    public uint ItemNum4;           // 道具数量4
};

public class FriendInvitationTemplate_DataSet : XMLReader
{
    Dictionary<uint, FriendInvitationTemplate> DataSet = new Dictionary<uint, FriendInvitationTemplate>();

    public FriendInvitationTemplate_DataSet()
	{
	}

    public FriendInvitationTemplate GetTemplate(uint key)
    {
        // The ContainsKey check keeps the indexer from throwing KeyNotFoundException on an unknown
        // id.
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        FriendInvitationTemplate aT = new FriendInvitationTemplate();
        // A missing child element or non-numeric text throws here, before the record reaches the
        // dictionary.
        aT.ID = UInt32.Parse(node["ID"].InnerText);
        aT.TypeID = UInt32.Parse(node["TypeID"].InnerText);
        aT.FriendNum = UInt32.Parse(node["FriendNum"].InnerText);
        aT.ItemID1 = UInt32.Parse(node["ItemID1"].InnerText);
        aT.ItemNum1 = UInt32.Parse(node["ItemNum1"].InnerText);
        aT.ItemID2 = UInt32.Parse(node["ItemID2"].InnerText);
        aT.ItemNum2 = UInt32.Parse(node["ItemNum2"].InnerText);
        aT.ItemID3 = UInt32.Parse(node["ItemID3"].InnerText);
        aT.ItemNum3 = UInt32.Parse(node["ItemNum3"].InnerText);
        aT.ItemID4 = UInt32.Parse(node["ItemID4"].InnerText);
        aT.ItemNum4 = UInt32.Parse(node["ItemNum4"].InnerText);
        // Duplicate IDs throw ArgumentException from Add.
        DataSet.Add(aT.ID, aT);
    }
}
