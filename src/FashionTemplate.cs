/*
 * Loads fashion records from XML into a table keyed by FashionID and serves lookups by that id.
 * ParseNode reads ten unsigned fields from named child elements, and GetTemplate returns the
 * stored object, or null when the id was never parsed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public class FashionTemplate
{
    public uint FashionID;              // 时装编号
    public uint nameId;                 // 时装名字
    public uint roleId;                 // 时装所属角色,0=通用
    public uint time;                   // 创建时间
    public uint FashionSkill1;          // 技能编号1
    public uint FashionSkill2;          // 技能编号2
    public uint FashionSkill3;          // 技能编号3
    public uint FashionSkill4;          // 技能编号4
    public uint itemID1;                // 道具编号1
    public uint itemNum1;               // 道具数量1
};

public class FashionTemplate_DataSet : XMLReader
{
    Dictionary<uint, FashionTemplate> DataSet = new Dictionary<uint, FashionTemplate>();

    public FashionTemplate_DataSet()
	{
	}

    public FashionTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        FashionTemplate aT = new FashionTemplate();
        // Every field is parsed as UInt32. An empty element, a negative number or a value above
        // 4294967295 throws and leaves the table unchanged.
        aT.FashionID = UInt32.Parse(node["FashionID"].InnerText);
        aT.nameId = UInt32.Parse(node["nameId"].InnerText);
        aT.roleId = UInt32.Parse(node["roleId"].InnerText);
        aT.time = UInt32.Parse(node["time"].InnerText);
        aT.FashionSkill1 = UInt32.Parse(node["FashionSkill1"].InnerText);
        aT.FashionSkill2 = UInt32.Parse(node["FashionSkill2"].InnerText);
        aT.FashionSkill3 = UInt32.Parse(node["FashionSkill3"].InnerText);
        aT.FashionSkill4 = UInt32.Parse(node["FashionSkill4"].InnerText);
        aT.itemID1 = UInt32.Parse(node["itemID1"].InnerText);
        aT.itemNum1 = UInt32.Parse(node["itemNum1"].InnerText);
        // FashionID must be unique across the parsed nodes; a repeat makes Add throw
        // ArgumentException.
        DataSet.Add(aT.FashionID, aT);
    }
}
