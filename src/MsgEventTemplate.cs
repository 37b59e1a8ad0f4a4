/*
 * Loads message records with a title and description from XML into a table keyed by msgID.
 * GetTemplate returns a record, or null if its id is absent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public class MsgEventTemplate
{
    public uint msgID;                  // 消息编号
    public string title;                 // 标题
    public string titleDescribe;        // 说明
};

public class MsgEventTemplate_DataSet : XMLReader
{
    Dictionary<uint, MsgEventTemplate> DataSet = new Dictionary<uint, MsgEventTemplate>();

    public MsgEventTemplate_DataSet()
	{
	}

    public MsgEventTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        MsgEventTemplate aT = new MsgEventTemplate();
        aT.msgID = UInt32.Parse(node["msgID"].InnerText);
        // Title and description are copied as raw InnerText with no parsing; only msgID can fail
        // on bad number text.
        aT.title = node["title"].InnerText;
        aT.titleDescribe = node["titleDescribe"].InnerText;
        DataSet.Add(aT.msgID, aT);
    }
}
