/*
 * Indexes ConvertItemTemplate rows by itemID. ParseNode reads four unsigned values from one XML
 * node and adds them, and GetTemplate returns the row for an itemID or null.
 */
using System.Collections.Generic;
using System.Xml;

public class ConvertItemTemplate
{
    public uint itemID;
    public uint itemType;
    public uint itemNum;
    public uint integral;
}

public class ConvertItemTemplate_DataSet : XMLReader
{
    private Dictionary<uint, ConvertItemTemplate> DataSet = new Dictionary<uint, ConvertItemTemplate>();

    /// <summary>
    /// 通过key（ID）返回数据结构
    /// </summary>
    public ConvertItemTemplate GetTemplate(uint key)
    {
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
        ConvertItemTemplate toAdd = new ConvertItemTemplate();
        toAdd.itemID = uint.Parse(node["itemID"].InnerText);
        toAdd.itemType = uint.Parse(node["itemType"].InnerText);
        toAdd.itemNum = uint.Parse(node["itemNum"].InnerText);
        toAdd.integral = uint.Parse(node["integral"].InnerText);
        // Because the key is itemID, the same item cannot appear in two rows; Add throws on the
        // second.
        DataSet.Add(toAdd.itemID, toAdd);
    }
}
