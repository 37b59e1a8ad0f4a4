/*
 * Loads records that pair a PicID with a TextID from XML into a table keyed by ID. GetTemplate
 * reads them back and returns null for unknown ids.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

// 记载 数据
public class LoadingTemplate
{
    public uint ID;
    public uint PicID;
    public uint TextID;
};

// 记载 数据
public class LoadingTemplate_DataSet : XMLReader
{
    Dictionary<uint, LoadingTemplate> DataSet = new Dictionary<uint, LoadingTemplate>();

    public LoadingTemplate_DataSet()
	{
	}

    // 获取模板数据
    public LoadingTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    // 解析XML
    public override void ParseNode(XmlNode node)
    {
        LoadingTemplate aT = new LoadingTemplate();
        // All three fields must parse as UInt32. A failure throws before Add, and a repeated ID
        // throws inside Add.
        aT.ID = UInt32.Parse(node["ID"].InnerText);
        aT.PicID = UInt32.Parse(node["PicID"].InnerText);
        aT.TextID = UInt32.Parse(node["TextID"].InnerText);
        DataSet.Add(aT.ID, aT);
    }
}
