/*
 * Loads GetPetTemplate records from XML into a table keyed by ID and hands them out by id.
 * ParseNode reads seventeen unsigned fields, including four collectionRate/collectionID pairs kept
 * in separate numbered fields. GetTemplate returns the stored object or null. Lookups see only
 * records whose nodes have already been parsed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Every field is public and mutable, and GetTemplate returns the stored instance. A caller that
/// changes a returned template therefore changes the entry held in the table.
/// </summary>
public class GetPetTemplate
{
    public uint  ID;
    public uint  time;
    public uint  NumLimit;
    public uint  consumption;
    public uint  Describe;
    public uint  GuaranteedDescribe1;
    public uint  GuaranteedDescribe2;
    public uint  LuckyDescribe1;
    public uint  LuckyDescribe2;
    public uint  collectionRate1;
    public uint  collectionID1;
    public uint  collectionRate2;
    public uint  collectionID2;
    public uint  collectionRate3;
    public uint  collectionID3;
    public uint  collectionRate4;
    public uint  collectionID4;
};

public class GetPetTemplate_DataSet : XMLReader
{
    Dictionary<uint, GetPetTemplate> DataSet = new Dictionary<uint, GetPetTemplate>();

    public GetPetTemplate_DataSet()
	{
	}

    public GetPetTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        GetPetTemplate aT = new GetPetTemplate();
        aT.ID = UInt32.Parse(node["ID"].InnerText);
        aT.time = UInt32.Parse(node["time"].InnerText);
        aT.NumLimit = UInt32.Parse(node["NumLimit"].InnerText);
        aT.consumption = UInt32.Parse(node["consumption"].InnerText);
        aT.Describe = UInt32.Parse(node["Describe"].InnerText);
        aT.GuaranteedDescribe1 = UInt32.Parse(node["GuaranteedDescribe1"].InnerText);
        aT.GuaranteedDescribe2 = UInt32.Parse(node["GuaranteedDescribe2"].InnerText);
        aT.LuckyDescribe1 = UInt32.Parse(node["LuckyDescribe1"].InnerText);
        aT.LuckyDescribe2 = UInt32.Parse(node["LuckyDescribe2"].InnerText);
        // Each rate/id pair is parsed field by field. Any unparsable value aborts the whole
        // record, so a partial template is never stored.
        aT.collectionRate1 = UInt32.Parse(node["collectionRate1"].InnerText);
        aT.collectionID1 = UInt32.Parse(node["collectionID1"].InnerText);
        aT.collectionRate2 = UInt32.Parse(node["collectionRate2"].InnerText);
        aT.collectionID2 = UInt32.Parse(node["collectionID2"].InnerText);
        aT.collectionRate3 = UInt32.Parse(node["collectionRate3"].InnerText);
        aT.collectionID3 = UInt32.Parse(node["collectionID3"].InnerText);
        aT.collectionRate4 = UInt32.Parse(node["collectionRate4"].InnerText);
        aT.collectionID4 = UInt32.Parse(node["collectionID4"].InnerText);
        DataSet.Add(aT.ID, aT);
    }
}
