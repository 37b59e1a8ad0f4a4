/*
 * Loads gift reward records from XML into a table keyed by giftID and returns them by that id.
 * ParseNode reads a gold amount and three item slots, each with a uint id and count plus a byte
 * quality and level. GetTemplate answers from the same dictionary.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;


public class GiftAwardTemplate
{
    public uint giftID;
    public uint gold;

    public uint ItemID1;
    public byte quality1;
    public byte level1;
    public uint Num1;

    public uint ItemID2;
    public byte quality2;
    public byte level2;
    public uint Num2;

    public uint ItemID3;
    public byte quality3;
    public byte level3;
    public uint Num3;
};

public class GiftAwardTemplate_DataSet : XMLReader
{
    Dictionary<uint, GiftAwardTemplate> DataSet = new Dictionary<uint, GiftAwardTemplate>();

    public GiftAwardTemplate_DataSet()
	{
	}

    public GiftAwardTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        GiftAwardTemplate aT = new GiftAwardTemplate();
        aT.giftID = UInt32.Parse(node["giftID"].InnerText);
        aT.gold = UInt32.Parse(node["gold"].InnerText);
        aT.ItemID1 = UInt32.Parse(node["ItemID1"].InnerText);
        // Quality and level use byte.Parse, so each must be 0–255; larger or negative text throws
        // OverflowException.
        aT.quality1 = byte.Parse(node["quality1"].InnerText);
        aT.level1 = byte.Parse(node["level1"].InnerText);
        aT.Num1 = UInt32.Parse(node["Num1"].InnerText);
        aT.ItemID2 = UInt32.Parse(node["ItemID2"].InnerText);
        aT.quality2 = byte.Parse(node["quality2"].InnerText);
        aT.level2 = byte.Parse(node["level2"].InnerText);
        aT.Num2 = UInt32.Parse(node["Num2"].InnerText);
        aT.ItemID3 = UInt32.Parse(node["ItemID3"].InnerText);
        aT.quality3 = byte.Parse(node["quality3"].InnerText);
        aT.level3 = byte.Parse(node["level3"].InnerText);
        aT.Num3 = UInt32.Parse(node["Num3"].InnerText);

        // Add throws ArgumentException if the giftID was already loaded, so gift ids must be
        // unique in the source.
        DataSet.Add(aT.giftID, aT);
    }
}
