/*
 * Holds a table of rows with four numeric columns, keyed by ID. ParseNode turns one XML element
 * into a row and stores it, and GetTemplate looks a row up, giving null for an unknown ID.
 */
using System.Collections.Generic;
using System.Xml;

public class AbilityEnhanceTemplate
{
    public uint ID;
    public uint Headline;
    public uint Text;
    public uint Link;
}


public class AbilityEnhanceTemplate_DataSet : XMLReader
{

    /// <summary>
    /// KEY（唯一）
    /// </summary>
    private Dictionary<uint, AbilityEnhanceTemplate> DataSet = new Dictionary<uint, AbilityEnhanceTemplate>();

    public AbilityEnhanceTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }

        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        AbilityEnhanceTemplate toAdd = new AbilityEnhanceTemplate();
        toAdd.ID = uint.Parse(node["ID"].InnerText);
        toAdd.Headline = uint.Parse(node["Headline"].InnerText);
        toAdd.Text = uint.Parse(node["Text"].InnerText);
        toAdd.Link = uint.Parse(node["Link"].InnerText);
        // Add throws on a repeated ID, so every ID in the XML must be unique.
        DataSet.Add(toAdd.ID, toAdd);
    }
}
