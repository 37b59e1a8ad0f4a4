/*
 * Loads rows of a level plus three item ID/count pairs and a text Link into a dictionary keyed by
 * ID. ParseNode reads nine child elements of one XML node and adds the row, and GetTemplate
 * returns null for an ID that was never added.
 */
using System.Collections.Generic;
using System.Xml;

public class AppraiseTemplate
{
    public uint ID;
    public uint Level;
    public uint ItemID1;
    public uint ItemNum1;
    public uint ItemID2;
    public uint ItemNum2; 
    public uint ItemID3;
    public uint ItemNum3; 
    public string Link;
}

public class AppraiseTemplate_DataSet: XMLReader
{
    /// <summary>
    /// KEY（唯一）
    /// </summary>
    private Dictionary<uint, AppraiseTemplate> DataSet = new Dictionary<uint, AppraiseTemplate>();

    public AppraiseTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }

        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        AppraiseTemplate toAdd = new AppraiseTemplate();
        // A missing child element makes node[...] null and the read throws, so each row needs all
        // nine elements.
        toAdd.ID = uint.Parse(node["ID"].InnerText);
        toAdd.Level = uint.Parse(node["Level"].InnerText);
        toAdd.ItemID1 = uint.Parse(node["ItemID1"].InnerText);
        toAdd.ItemNum1 = uint.Parse(node["ItemNum1"].InnerText);
        toAdd.ItemID2 = uint.Parse(node["ItemID2"].InnerText);
        toAdd.ItemNum2 = uint.Parse(node["ItemNum2"].InnerText);
        toAdd.ItemID3 = uint.Parse(node["ItemID3"].InnerText);
        toAdd.ItemNum3 = uint.Parse(node["ItemNum3"].InnerText);
        // Link is kept as raw text, unlike the numeric Link in AbilityEnhanceTemplate.
        toAdd.Link = node["Link"].InnerText;
        DataSet.Add(toAdd.ID, toAdd);
    }
}
