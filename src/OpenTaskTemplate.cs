/*
 * Loads timed activity records from XML into a table keyed by taskID and returns them by id.
 * ParseNode reads twenty-five fields: start and end dates split into a uint year and a byte month
 * and day, three byte settings, and three award slots. GetTemplate answers from the same
 * dictionary and returns null for ids never parsed. Because dates are kept as separate numbers,
 * comparing two of them means comparing year first, then month, then day.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public class OpenTaskTemplate
{
    public uint     taskID;             // 活动编号
    public uint     type;               // 活动类型
    public uint     title;              // 活动标题
    public uint     beginTimeY;         // 开启时间   年
    public byte     beginTimeM;         // 开启时间   月
    public byte     beginTimeD;         // 开启时间   日
    public uint     endTimeY;           // 结束时间   年
    public byte     endTimeM;           // 结束时间   月
    public byte     endTimeD;           // 结束时间   日
    public uint     discribe;           // 活动描述
    public byte     needValue;          // 参数
    public byte     join;               // 参加活动所需等级
    public byte     link;               // 链接参数
    public uint     AwardID1;           // 礼包编号1
    public uint     AwardNum1;          // 道具数量1 
    public byte     AwardQuality1;      // 品质
    public uint     AwardLevel1;        // 等级
    public uint     AwardID2;           // 礼包编号2
    public uint     AwardNum2;          // 道具数量2 
    public byte     AwardQuality2;      // 品质
    public uint     AwardLevel2;        // 等级
    public uint     AwardID3;           // 礼包编号3
    public uint     AwardNum3;          // 道具数量3 
    public byte     AwardQuality3;      // 品质
    public uint     AwardLevel3;        // 等级
};

public class OpenTaskTemplate_DataSet : XMLReader
{
    Dictionary<uint, OpenTaskTemplate> DataSet = new Dictionary<uint, OpenTaskTemplate>();

    public OpenTaskTemplate_DataSet()
	{
	}

    public OpenTaskTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        OpenTaskTemplate aT = new OpenTaskTemplate();
        aT.taskID = UInt32.Parse(node["taskID"].InnerText);
        aT.type = UInt32.Parse(node["type"].InnerText);
        aT.title = UInt32.Parse(node["title"].InnerText);
        aT.beginTimeY = UInt32.Parse(node["beginTimeY"].InnerText);
        // Month and day accept any value from 0 to 255 here. This method does not check them
        // against the calendar, so 13 or 32 loads without error.
        aT.beginTimeM = Byte.Parse(node["beginTimeM"].InnerText);
        aT.beginTimeD = Byte.Parse(node["beginTimeD"].InnerText);
        aT.endTimeY = UInt32.Parse(node["endTimeY"].InnerText);
        aT.endTimeM = Byte.Parse(node["endTimeM"].InnerText);
        aT.endTimeD = Byte.Parse(node["endTimeD"].InnerText);
        aT.discribe = UInt32.Parse(node["discribe"].InnerText);
        // needValue, join and link are bytes, so a value above 255 throws OverflowException.
        aT.needValue = Byte.Parse(node["needValue"].InnerText);
        aT.join = Byte.Parse(node["join"].InnerText);
        aT.link = Byte.Parse(node["link"].InnerText);
        // The three award slots parse in the same order of id, count, quality and level; quality
        // is the only byte among them.
        aT.AwardID1 = UInt32.Parse(node["AwardID1"].InnerText);
        aT.AwardNum1 = UInt32.Parse(node["AwardNum1"].InnerText);
        aT.AwardQuality1 = Byte.Parse(node["AwardQuality1"].InnerText);
        aT.AwardLevel1 = UInt32.Parse(node["AwardLevel1"].InnerText);
        aT.AwardID2 = UInt32.Parse(node["AwardID2"].InnerText);
        aT.AwardNum2 = UInt32.Parse(node["AwardNum2"].InnerText);
        aT.AwardQuality2 = Byte.Parse(node["AwardQuality2"].InnerText);
        aT.AwardLevel2 = UInt32.Parse(node["AwardLevel2"].InnerText);
        aT.AwardID3 = UInt32.Parse(node["AwardID3"].InnerText);
        aT.AwardNum3 = UInt32.Parse(node["AwardNum3"].InnerText);
        aT.AwardQuality3 = Byte.Parse(node["AwardQuality3"].InnerText);
        aT.AwardLevel3 = UInt32.Parse(node["AwardLevel3"].InnerText);
        // A repeated taskID makes Add throw ArgumentException.
        DataSet.Add(aT.taskID, aT);
    }
}
