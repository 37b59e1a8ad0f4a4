/*
 * Collects rows into a public list in the order ParseNode receives them. GetTemplate looks up by
 * list position, not by ID.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class PetMaterialTemplate
{
    public uint ID;
    public byte quality;
    public uint basisRate;
    public uint qualityUpRate;
}
public class PetMaterialTemplate_DataSet : XMLReader
{
      public List<PetMaterialTemplate> DataSet = new List<PetMaterialTemplate>();
    public PetMaterialTemplate GetTemplate(int key)
    {
        // With three rows, keys 0 to 2 return them and 3 or more return null; the key is expected
        // to be zero or greater.
        if (DataSet.Count>key)
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        PetMaterialTemplate tempObj = new PetMaterialTemplate();
        tempObj.ID = uint.Parse(node["ID"].InnerText);
        tempObj.quality = byte.Parse(node["quality"].InnerText);
        tempObj.basisRate = uint.Parse(node["basisRate"].InnerText);
        tempObj.qualityUpRate = uint.Parse(node["qualityUpRate"].InnerText);
        // There is no key, so rows with the same ID are all kept.
        DataSet.Add(tempObj);
    }
}
