/*
 * Stores rows that each hold an ID and five slots of three numbers (ItemId, Num, Type), keyed by
 * ID. ParseNode copies the sixteen child elements of one XML node into a ChallengeRewardTemplate
 * and adds it to the dictionary. GetTemplate hands the row back by ID, or null when it is absent.
 */
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The slots are separate numbered fields rather than an array, so code reading all five must name
/// each one, e.g. ItemId3 together with Num3 and Type3.
/// </summary>
public class ChallengeRewardTemplate
{
    public uint ID;
    public uint ItemId1;
	public uint Num1;
    public uint Type1;
    public uint ItemId2;
	public uint Num2;
    public uint Type2;
    public uint ItemId3;
	public uint Num3;
    public uint Type3;
    public uint ItemId4;
	public uint Num4;
    public uint Type4;
    public uint ItemId5;
	public uint Num5;
    public uint Type5;
}

public class ChallengeRewardTemplate_DataSet : XMLReader
{
    private Dictionary<uint, ChallengeRewardTemplate> DataSet = new Dictionary<uint, ChallengeRewardTemplate>();

    /// <summary>
    /// 通过key（ID）返回数据结构
    /// </summary>
    public ChallengeRewardTemplate GetTemplate(uint key)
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
        ChallengeRewardTemplate toAdd = new ChallengeRewardTemplate();

        // All sixteen elements must be present and hold unsigned integers; an empty or negative
        // value makes uint.Parse throw.
        toAdd.ID = uint.Parse(node["ID"].InnerText);
        toAdd.ItemId1 = uint.Parse(node["ItemId1"].InnerText);
        toAdd.Num1 = uint.Parse(node["Num1"].InnerText);
        toAdd.Type1 = uint.Parse(node["Type1"].InnerText);
        toAdd.ItemId2 = uint.Parse(node["ItemId2"].InnerText);
        toAdd.Num2 = uint.Parse(node["Num2"].InnerText);
        toAdd.Type2 = uint.Parse(node["Type2"].InnerText);
        toAdd.ItemId3 = uint.Parse(node["ItemId3"].InnerText);
        toAdd.Num3 = uint.Parse(node["Num3"].InnerText);
        toAdd.Type3 = uint.Parse(node["Type3"].InnerText);
        toAdd.ItemId4 = uint.Parse(node["ItemId4"].InnerText);
        toAdd.Num4 = uint.Parse(node["Num4"].InnerText);
        toAdd.Type4 = uint.Parse(node["Type4"].InnerText);
        toAdd.ItemId5 = uint.Parse(node["ItemId5"].InnerText);
        toAdd.Num5 = uint.Parse(node["Num5"].InnerText);
        toAdd.Type5 = uint.Parse(node["Type5"].InnerText);

        DataSet.Add(toAdd.ID, toAdd);
    }
}
