/*
 * Loads quality-rate records from XML into a table keyed by the byte ItemLevel and returns them by
 * level. ParseNode reads twelve named child elements into an EquipQualityTemplate, alternating
 * uint item ids with byte rates. GetTemplate looks records up in the same dictionary. Because the
 * key is a byte, at most 256 levels can be stored.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;


public class EquipQualityTemplate
{
    public byte ItemLevel;              // item等级
    public uint ItemID1;                // 色子物品ID 对应1-6点
    public byte white;                  // 白色比率
    public uint ItemID2;
    public byte green;                  // 绿色比率
    public uint ItemID3;
    public byte blue;                   // 蓝色比率
    public uint ItemID4;
    public byte purple;                 // 紫色比率
    public uint ItemID5;
    public byte gold;                   // 金色比率
    public uint needGold;               // 强制物品出现金色所需要金币
};

public class EquipQualityTemplate_DataSet : XMLReader
{
    Dictionary<byte, EquipQualityTemplate> DataSet = new Dictionary<byte, EquipQualityTemplate>();

    public EquipQualityTemplate_DataSet()
	{
	}

    public EquipQualityTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        EquipQualityTemplate aT = new EquipQualityTemplate();
        // ItemLevel and each rate go through Byte.Parse, so a value above 255 or negative text
        // throws OverflowException and the record is not added.
        aT.ItemLevel = Byte.Parse(node["ItemLevel"].InnerText);
        aT.ItemID1 = UInt32.Parse(node["ItemID1"].InnerText);
        aT.white = Byte.Parse(node["white"].InnerText);
        aT.ItemID2 = UInt32.Parse(node["ItemID2"].InnerText);
        aT.green = Byte.Parse(node["green"].InnerText);
        aT.ItemID3 = UInt32.Parse(node["ItemID3"].InnerText);
        aT.blue = Byte.Parse(node["blue"].InnerText);
        aT.ItemID4 = UInt32.Parse(node["ItemID4"].InnerText);
        aT.purple = Byte.Parse(node["purple"].InnerText);
        aT.ItemID5 = UInt32.Parse(node["ItemID5"].InnerText);
        aT.gold = Byte.Parse(node["gold"].InnerText);
        aT.needGold = UInt32.Parse(node["needGold"].InnerText);
        // A second record with the same ItemLevel makes Add throw.
        DataSet.Add(aT.ItemLevel, aT);
    }
}
