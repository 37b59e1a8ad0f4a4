/*
 * Parses a gift row of ten fixed item slots, each with a rate, an item ID and a count, into
 * RollAwardTemplate objects keyed by GiftID. GetTemplate returns the stored object or null.
 * ParseNode only parses each number; how the rates are used is left to callers.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class RollAwardTemplate
{
    /// <summary>
    /// Key of the row in the loader's dictionary.
    /// </summary>
    public uint GiftID;

    /// <summary>
    /// Slot 1 of 10. Every slot has the same three uint fields, so all thirty elements must exist
    /// in each node even when a slot is unused.
    /// </summary>
    public uint ItemRate1;
    public uint ItemID1;
    public uint ItemNum1;

    public uint ItemRate2;
    public uint ItemID2;
    public uint ItemNum2;

    public uint ItemRate3;
    public uint ItemID3;
    public uint ItemNum3;

    public uint ItemRate4;
    public uint ItemID4;
    public uint ItemNum4;

    public uint ItemRate5;
    public uint ItemID5;
    public uint ItemNum5;

    public uint ItemRate6;
    public uint ItemID6;
    public uint ItemNum6;

    public uint ItemRate7;
    public uint ItemID7;
    public uint ItemNum7;

    public uint ItemRate8;
    public uint ItemID8;
    public uint ItemNum8;

    public uint ItemRate9;
    public uint ItemID9;
    public uint ItemNum9;

    public uint ItemRate10;
    public uint ItemID10;
    public uint ItemNum10;
}
/// <summary>
/// Keeps its rows in a private dictionary, so GetTemplate is the only way to read them.
/// </summary>
public class RollAwardTemplate_DataSet : XMLReader
{
    Dictionary<uint, RollAwardTemplate> DataSet = new Dictionary<uint, RollAwardTemplate>();
    public RollAwardTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        // The slot elements are read as rate, ID and count for slots 1 to 10. Each is found by
        // name, so their order in the XML does not matter.
        RollAwardTemplate tempObj = new RollAwardTemplate();
        tempObj.GiftID = uint.Parse(node["GiftID"].InnerText);
        // Rates are uint, so text such as "12.5" or "-1" throws and the gift is not stored.
        tempObj.ItemRate1 = uint.Parse(node["ItemRate1"].InnerText);
        tempObj.ItemID1 = uint.Parse(node["ItemID1"].InnerText);
        tempObj.ItemNum1 = uint.Parse(node["ItemNum1"].InnerText);
        tempObj.ItemRate2 = uint.Parse(node["ItemRate2"].InnerText);
        tempObj.ItemID2 = uint.Parse(node["ItemID2"].InnerText);
        tempObj.ItemNum2 = uint.Parse(node["ItemNum2"].InnerText);
        tempObj.ItemRate3 = uint.Parse(node["ItemRate3"].InnerText);
        tempObj.ItemID3 = uint.Parse(node["ItemID3"].InnerText);
        tempObj.ItemNum3 = uint.Parse(node["ItemNum3"].InnerText);
        tempObj.ItemRate4 = uint.Parse(node["ItemRate4"].InnerText);
        tempObj.ItemID4 = uint.Parse(node["ItemID4"].InnerText);
        tempObj.ItemNum4 = uint.Parse(node["ItemNum4"].InnerText);
        tempObj.ItemRate5 = uint.Parse(node["ItemRate5"].InnerText);
        tempObj.ItemID5 = uint.Parse(node["ItemID5"].InnerText);
        tempObj.ItemNum5 = uint.Parse(node["ItemNum5"].InnerText);
        tempObj.ItemRate6 = uint.Parse(node["ItemRate6"].InnerText);
        tempObj.ItemID6 = uint.Parse(node["ItemID6"].InnerText);
        tempObj.ItemNum6 = uint.Parse(node["ItemNum6"].InnerText);
        tempObj.ItemRate7 = uint.Parse(node["ItemRate7"].InnerText);
        tempObj.ItemID7 = uint.Parse(node["ItemID7"].InnerText);
        tempObj.ItemNum7 = uint.Parse(node["ItemNum7"].InnerText);
        tempObj.ItemRate8 = uint.Parse(node["ItemRate8"].InnerText);
        tempObj.ItemID8 = uint.Parse(node["ItemID8"].InnerText);
        tempObj.ItemNum8 = uint.Parse(node["ItemNum8"].InnerText);
        tempObj.ItemRate9 = uint.Parse(node["ItemRate9"].InnerText);
        tempObj.ItemID9 = uint.Parse(node["ItemID9"].InnerText);
        tempObj.ItemNum9 = uint.Parse(node["ItemNum9"].InnerText);
        tempObj.ItemRate10 = uint.Parse(node["ItemRate10"].InnerText);
        tempObj.ItemID10 = uint.Parse(node["ItemID10"].InnerText);
        tempObj.ItemNum10 = uint.Parse(node["ItemNum10"].InnerText);
        // A second row with the same GiftID throws ArgumentException.
        DataSet.Add(tempObj.GiftID, tempObj);
    }
}
