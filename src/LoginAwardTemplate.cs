/*
 * Maps day numbers to gift ids, loaded from XML into a table keyed by dayID and returned by
 * GetTemplate.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;


public class LoginAwardTemplate
{
    public uint dayID;                      // 第几天
    public uint giftID;                   // 礼包编号
};

public class LoginAwardTemplate_DataSet : XMLReader
{
    Dictionary<uint, LoginAwardTemplate> DataSet = new Dictionary<uint, LoginAwardTemplate>();

    public LoginAwardTemplate_DataSet()
	{
	}

    public LoginAwardTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        LoginAwardTemplate aT = new LoginAwardTemplate();
        // dayID is the dictionary key, so each day may appear once; a second row for the same day
        // makes Add throw.
        aT.dayID = UInt32.Parse(node["dayID"].InnerText);
        aT.giftID = UInt32.Parse(node["giftID"].InnerText);
        DataSet.Add(aT.dayID, aT);
    }
}
