/*
 * Maps character levels to gift ids, loading each pair from XML and returning it by level, or null
 * when the level has no entry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;


public class LevelupTemplate
{
    public byte level;                      // 等级
    public uint giftID;                   // 礼包编号
};

public class LevelupTemplate_DataSet : XMLReader
{
    Dictionary<byte, LevelupTemplate> DataSet = new Dictionary<byte, LevelupTemplate>();

    public LevelupTemplate_DataSet()
	{
	}

    public LevelupTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        LevelupTemplate aT = new LevelupTemplate();
        // The level is the key and is a byte, so a level above 255 throws OverflowException at
        // parse time.
        aT.level = Byte.Parse(node["level"].InnerText);
        aT.giftID = UInt32.Parse(node["giftID"].InnerText);
        DataSet.Add(aT.level, aT);
    }
}
