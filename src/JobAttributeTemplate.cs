/*
 * Loads job attribute rows from XML into a table keyed by id and returns them by that id, with
 * null for ids never parsed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public class JobAttributeTemplate
{
    public uint id;         // 职业等级索引
    public uint level;
    public uint job;       // 职业等级编号
    public uint attack;    // 职业提升攻击力
    public uint blood;     // 职业提升血量
};

public class JobAttributeTemplate_DataSet : XMLReader
{
    Dictionary<uint, JobAttributeTemplate> DataSet = new Dictionary<uint, JobAttributeTemplate>();

    public JobAttributeTemplate_DataSet()
	{
	}

    public JobAttributeTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        JobAttributeTemplate aT = new JobAttributeTemplate();
        // Rows are keyed by id alone; level and job are stored but are not part of the key. Two
        // rows that differ only in those fields still need distinct ids, or Add throws.
        aT.id = UInt32.Parse(node["id"].InnerText);
        aT.level = UInt32.Parse(node["level"].InnerText);
        aT.job = UInt32.Parse(node["job"].InnerText);
        aT.attack = UInt32.Parse(node["attack"].InnerText);
        aT.blood = UInt32.Parse(node["blood"].InnerText);
        DataSet.Add(aT.id, aT);
    }
}
