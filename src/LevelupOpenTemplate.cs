/*
 * Loads level-unlock records from XML into a table keyed by a byte id and returns them by that id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;


public class LevelupOpenTemplate
{
    public byte id;                      // id
    public uint level;                        // 等级
    public string Decribe;
};

public class LevelupOpenTemplate_DataSet : XMLReader
{
    Dictionary<byte, LevelupOpenTemplate> DataSet = new Dictionary<byte, LevelupOpenTemplate>();

    public LevelupOpenTemplate_DataSet()
	{
	}

    public LevelupOpenTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        LevelupOpenTemplate aT = new LevelupOpenTemplate();
        // Byte.Parse restricts id to 0–255, while Decribe is kept as raw element text with no
        // parsing.
        aT.id = Byte.Parse(node["id"].InnerText);
        aT.level = UInt32.Parse(node["level"].InnerText);
        aT.Decribe = node["Decribe"].InnerText;
        // A repeated id throws from Add.
        DataSet.Add(aT.id, aT);
    }
}
