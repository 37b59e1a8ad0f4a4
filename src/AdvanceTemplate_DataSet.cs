/*
 * Holds advance templates read from XML and keyed by their byte level. ParseNode builds one
 * template per node and stores it, and GetTemplate reads it back.
 */
using System.Collections.Generic;
using System.Xml;

public class AdvanceTemplate_DataSet : XMLReader
{
    private Dictionary<byte, AdvanceTemplate> DataSet = new Dictionary<byte, AdvanceTemplate>();

    /// <summary>
    /// 通过key（ID）返回数据结构
    /// </summary>
    public AdvanceTemplate GetTemplate(byte key)
    {
        // An unknown level returns null instead of throwing.
        if (DataSet.ContainsKey(key) == true)
        {
            return DataSet[key];
        }

        return null;
    }

    /// <summary>
    /// 解析数据集
    /// </summary>
    public override void ParseNode(XmlNode node)
    {
        AdvanceTemplate toAdd = new AdvanceTemplate();
        toAdd.level = byte.Parse(node["level"].InnerText);
        toAdd.gold = uint.Parse(node["gold"].InnerText);
        toAdd.itemID = uint.Parse(node["itemID"].InnerText);
        toAdd.itemNum = uint.Parse(node["itemNum"].InnerText);
        // Invariant culture makes a value like 1.5 parse the same on any device locale.
        toAdd.levelnum = float.Parse(node["levelnum"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
        toAdd.needlevel = byte.Parse(node["needlevel"].InnerText);
        // A second node with the same level makes Dictionary.Add throw.
        DataSet.Add(toAdd.level, toAdd);
    }
}
