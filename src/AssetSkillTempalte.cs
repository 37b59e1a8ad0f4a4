/*
 * Maps an asset ID to three skill IDs. ParseNode fills one AssetSkillTemplate from an XML node and
 * stores it under assetID, and GetTemplate returns it or null.
 */
using System.Collections.Generic;
using System.Xml;

public class AssetSkillTemplate
{
    public uint assetID;
    public uint skillID1;
    public uint skillID2;
    public uint skillID3;
}

public class AssetSkillTemplate_DataSet : XMLReader
{
    private Dictionary<uint, AssetSkillTemplate> DataSet = new Dictionary<uint, AssetSkillTemplate>();

    /// <summary>
    /// 通过key（ID）返回数据结构
    /// </summary>
    public AssetSkillTemplate GetTemplate(uint key)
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
        AssetSkillTemplate toAdd = new AssetSkillTemplate();
        toAdd.assetID = uint.Parse(node["assetID"].InnerText);
        toAdd.skillID1 = uint.Parse(node["skillID1"].InnerText);
        toAdd.skillID2 = uint.Parse(node["skillID2"].InnerText);
        toAdd.skillID3 = uint.Parse(node["skillID3"].InnerText);

        // The key is assetID, not a field named ID; a repeated assetID makes Add throw.
        DataSet.Add(toAdd.assetID, toAdd);
    }
}
