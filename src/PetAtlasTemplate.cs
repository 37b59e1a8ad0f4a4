/*
 * Parses pet rows keyed by PetID and exposes them in two ways: GetTemplate for a single record
 * (null if absent) and GetDataSet for the whole dictionary.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class PetAtlasTemplate
{
    public uint PetID;
    /// <summary>
    /// PetName and describe are uint, so their XML must hold numbers; no display text is stored in
    /// this record.
    /// </summary>
    public uint PetName;
    public uint assetID;
    public byte race;
    public byte quality;
    /// <summary>
    /// Each Down/Up pair is parsed separately, and ParseNode does not check that Down is at most
    /// Up.
    /// </summary>
    public uint attackDown;
    public uint attackUp;
    public uint hpDown;
    public uint hpUp;
    public uint area;
    public uint describe;
    public uint DropID;
}
public class PetAtlasTemplate_DataSet : XMLReader
{
    Dictionary<uint, PetAtlasTemplate> DataSet = new Dictionary<uint, PetAtlasTemplate>();
    public PetAtlasTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        PetAtlasTemplate tempObj = new PetAtlasTemplate();
        tempObj.PetID = uint.Parse(node["PetID"].InnerText);
        tempObj.PetName = uint.Parse(node["PetName"].InnerText);
        tempObj.assetID = uint.Parse(node["assetID"].InnerText);
        tempObj.race = byte.Parse(node["race"].InnerText);
        tempObj.quality = byte.Parse(node["quality"].InnerText);
        tempObj.attackDown = uint.Parse(node["attackDown"].InnerText);
        tempObj.attackUp = uint.Parse(node["attackUp"].InnerText);
        tempObj.hpDown = uint.Parse(node["hpDown"].InnerText);
        tempObj.hpUp = uint.Parse(node["hpUp"].InnerText);
        tempObj.area = uint.Parse(node["area"].InnerText);
        tempObj.describe = uint.Parse(node["describe"].InnerText);
        tempObj.DropID = uint.Parse(node["DropID"].InnerText);
        // A repeated PetID throws ArgumentException, leaving the first row stored.
        DataSet.Add(tempObj.PetID, tempObj);
    }
    //获取这个list  
    public Dictionary<uint, PetAtlasTemplate> GetDataSet()
    {
        // Returns the private dictionary itself, so a caller that adds or removes entries changes
        // what GetTemplate returns.
        return DataSet;
    }
}
