/*
 * Loads pet quality records from XML into a dictionary keyed by the quality byte. ParseNode
 * overrides the XMLReader hook and turns one record node into one entry, and GetTemplate returns
 * null for any quality that was not loaded.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
public class PetQualityTemplate
{
    public byte quality;
    public byte skillNum;
    public uint curAptitude;
    public uint maxAptitude;
    public uint findSkillLevel;
    public float eatNum;
    public uint needGold;
}
public class PetQualityTemplate_DataSet : XMLReader
{
    Dictionary<byte, PetQualityTemplate> DataSet = new Dictionary<byte, PetQualityTemplate>();
    public PetQualityTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        PetQualityTemplate tempObj = new PetQualityTemplate();
        // quality is also the key, so it must be 0 to 255 and unique. A repeat makes the Add at
        // the end throw ArgumentException.
        tempObj.quality = byte.Parse(node["quality"].InnerText);
        tempObj.skillNum = byte.Parse(node["skillNum"].InnerText);
        tempObj.curAptitude = uint.Parse(node["curAptitude"].InnerText);
        tempObj.maxAptitude = uint.Parse(node["maxAptitude"].InnerText);
        tempObj.findSkillLevel = uint.Parse(node["findSkillLevel"].InnerText);
        // eatNum is the only float here and is parsed with the invariant culture.
        tempObj.eatNum = float.Parse(node["eatNum"].InnerText, CultureInfo.InvariantCulture);
        tempObj.needGold = uint.Parse(node["needGold"].InnerText);
        DataSet.Add(tempObj.quality, tempObj);
    }
}
