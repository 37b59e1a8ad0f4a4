/*
 * Loads pet records from XML into an in-memory table keyed by ID and answers lookups from it.
 * ParseNode overrides the XMLReader hook and turns one record node into one PetPropertyTemplate,
 * read from that node's named child elements, then stores it. Lookups see only the records parsed
 * so far.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
public class PetPropertyTemplate
{
    public uint ID;
    public string name;
    public uint modeID;
    public byte race;
    public byte quality;
    public uint skill1;
    public uint skill2;
    public uint skill3;
    public float bloodNum;
    public float attackNum;
    public uint area;
    public uint studySkill;
    public uint AdvancePet;
    public string material1;
    public uint compose;
    public uint num;
    public uint composeRate;
    public uint PetDescribe;
}
public class PetPropertyTemplate_DataSet : XMLReader
{
    /// <summary>
    /// Keyed by each record's ID and filled only by ParseNode.
    /// </summary>
    Dictionary<uint, PetPropertyTemplate> DataSet = new Dictionary<uint, PetPropertyTemplate>();
    public PetPropertyTemplate GetTemplate(uint key)
    {
        // An unknown key gives null rather than throwing, so callers must check the result.
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        PetPropertyTemplate tempObj = new PetPropertyTemplate();
        // Every child element is required: a missing one makes node[...] null and the InnerText
        // access throws. uint.Parse also throws on text that is not a whole number in uint range.
        tempObj.ID = uint.Parse(node["ID"].InnerText);
        tempObj.name = node["name"].InnerText;
        tempObj.modeID = uint.Parse(node["modeID"].InnerText);
        // The byte fields accept only 0 to 255, so a value such as 300 throws OverflowException.
        tempObj.race = byte.Parse(node["race"].InnerText);
        tempObj.quality = byte.Parse(node["quality"].InnerText);
        tempObj.skill1 = uint.Parse(node["skill1"].InnerText);
        tempObj.skill2 = uint.Parse(node["skill2"].InnerText);
        tempObj.skill3 = uint.Parse(node["skill3"].InnerText);
        // These floats use the invariant culture's decimal separator.
        tempObj.bloodNum = float.Parse(node["bloodNum"].InnerText, CultureInfo.InvariantCulture);
        tempObj.attackNum = float.Parse(node["attackNum"].InnerText, CultureInfo.InvariantCulture);
        tempObj.area = uint.Parse(node["area"].InnerText);
        tempObj.studySkill = uint.Parse(node["studySkill"].InnerText);
        tempObj.AdvancePet = uint.Parse(node["AdvancePet"].InnerText);
        tempObj.material1 = node["material1"].InnerText;
        tempObj.compose = uint.Parse(node["compose"].InnerText);
        tempObj.num = uint.Parse(node["num"].InnerText);
        tempObj.composeRate = uint.Parse(node["composeRate"].InnerText);
        tempObj.PetDescribe = uint.Parse(node["PetDescribe"].InnerText);
        // Add throws ArgumentException on a duplicate ID, so the parse stops at the second record
        // with that ID.
        DataSet.Add(tempObj.ID, tempObj);
    }
    public Dictionary<uint, PetPropertyTemplate> GetDataSet()
    {
        // Returns the live dictionary, not a copy, so changes a caller makes show up in later
        // GetTemplate calls.
        return DataSet;
    }
}
