/*
 * Maps a pet ID to three skill IDs parsed from XML; GetTemplate returns the entry, or null when no
 * row has that pet ID.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class PetSkill
{
    public uint PetID;
    public uint Skill1ID;
    public uint Skill2ID;
    public uint Skill3ID;
}
public class PetSkill_DataSet : XMLReader
{
    /// <summary>
    /// Public, unlike most loaders here, so other code can read or change the map directly.
    /// </summary>
    public Dictionary<uint, PetSkill> DataSet = new Dictionary<uint, PetSkill>();
    public PetSkill GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        PetSkill tempObj = new PetSkill();
        tempObj.PetID = uint.Parse(node["PetID"].InnerText);
        tempObj.Skill1ID = uint.Parse(node["Skill1ID"].InnerText);
        tempObj.Skill2ID = uint.Parse(node["Skill2ID"].InnerText);
        tempObj.Skill3ID = uint.Parse(node["Skill3ID"].InnerText);
        // Keyed by PetID, so a second row for the same pet throws ArgumentException.
        DataSet.Add(tempObj.PetID, tempObj);
    }
}
