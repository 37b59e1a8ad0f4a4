/*
 * Parses passive-skill XML nodes into PassiveSkillTemplate objects keyed by ID. GetTemplate
 * returns the stored object, or null when ParseNode has not added that ID.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class PassiveSkillTemplate
{
    public uint ID;
    public uint PassiveSkillType;
    public string PassiveSkillName;
    public byte level;
    public byte studylevel;
    public uint studyprofessional;
    public uint EffectType;
    public uint ParameterN;
    public uint ParameterM;
    public string Decribe;
}
public class PassiveSkillTemplate_DataSet : XMLReader
{
    Dictionary<uint, PassiveSkillTemplate> DataSet = new Dictionary<uint, PassiveSkillTemplate>();
    public PassiveSkillTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        PassiveSkillTemplate tempObj = new PassiveSkillTemplate();
        tempObj.ID = uint.Parse(node["ID"].InnerText);
        tempObj.PassiveSkillType = uint.Parse(node["PassiveSkillType"].InnerText);
        tempObj.PassiveSkillName = node["PassiveSkillName"].InnerText;
        // level and studylevel are bytes, so a value above 255 or below 0 throws
        // OverflowException, and the record is dropped before it is added.
        tempObj.level = byte.Parse(node["level"].InnerText);
        tempObj.studylevel = byte.Parse(node["studylevel"].InnerText);
        tempObj.studyprofessional = uint.Parse(node["studyprofessional"].InnerText);
        tempObj.EffectType = uint.Parse(node["EffectType"].InnerText);
        tempObj.ParameterN = uint.Parse(node["ParameterN"].InnerText);
        tempObj.ParameterM = uint.Parse(node["ParameterM"].InnerText);
        tempObj.Decribe = node["Decribe"].InnerText;
        // A second node with the same ID throws ArgumentException here, and the first record
        // stays.
        DataSet.Add(tempObj.ID, tempObj);
    }
}
