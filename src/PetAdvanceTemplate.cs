/*
 * Loads rows holding a count plus ten fixed pairs of pet ID and quality, and stores them by ID for
 * GetTemplate, which returns null for unknown IDs.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class PetAdvanceTemplate
{
    public uint ID;
    /// <summary>
    /// PetNum is parsed on its own. Nothing here ties it to how many of the ten pairs carry data,
    /// and all ten pairs must exist in the XML whatever its value.
    /// </summary>
    public uint PetNum;
    public uint PetId1;
    /// <summary>
    /// Qualities are bytes (0 to 255) while pet IDs are uint, so a quality of "300" throws
    /// OverflowException even though the same text would be valid for a PetId.
    /// </summary>
    public byte Quality1;
    public uint PetId2;
    public byte Quality2;
    public uint PetId3;
    public byte Quality3;
    public uint PetId4;
    public byte Quality4;
    public uint PetId5;
    public byte Quality5;
    public uint PetId6;
    public byte Quality6;
    public uint PetId7;
    public byte Quality7;
    public uint PetId8;
    public byte Quality8;
    public uint PetId9;
    public byte Quality9;
    public uint PetId10;
    public byte Quality10;
}
public class PetAdvanceTemplate_DataSet : XMLReader
{
    Dictionary<uint, PetAdvanceTemplate> DataSet = new Dictionary<uint, PetAdvanceTemplate>();
    public PetAdvanceTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        // The pairs are read for slots 1 to 10. A missing PetIdN or QualityN element throws
        // NullReferenceException on InnerText, and the row is not stored.
        PetAdvanceTemplate tempObj = new PetAdvanceTemplate();
        tempObj.ID = uint.Parse(node["ID"].InnerText);
        tempObj.PetNum = uint.Parse(node["PetNum"].InnerText);
        tempObj.PetId1 = uint.Parse(node["PetId1"].InnerText);
        tempObj.Quality1 = byte.Parse(node["Quality1"].InnerText);
        tempObj.PetId2 = uint.Parse(node["PetId2"].InnerText);
        tempObj.Quality2 = byte.Parse(node["Quality2"].InnerText);
        tempObj.PetId3 = uint.Parse(node["PetId3"].InnerText);
        tempObj.Quality3 = byte.Parse(node["Quality3"].InnerText);
        tempObj.PetId4 = uint.Parse(node["PetId4"].InnerText);
        tempObj.Quality4 = byte.Parse(node["Quality4"].InnerText);
        tempObj.PetId5 = uint.Parse(node["PetId5"].InnerText);
        tempObj.Quality5 = byte.Parse(node["Quality5"].InnerText);
        tempObj.PetId6 = uint.Parse(node["PetId6"].InnerText);
        tempObj.Quality6 = byte.Parse(node["Quality6"].InnerText);
        tempObj.PetId7 = uint.Parse(node["PetId7"].InnerText);
        tempObj.Quality7 = byte.Parse(node["Quality7"].InnerText);
        tempObj.PetId8 = uint.Parse(node["PetId8"].InnerText);
        tempObj.Quality8 = byte.Parse(node["Quality8"].InnerText);
        tempObj.PetId9 = uint.Parse(node["PetId9"].InnerText);
        tempObj.Quality9 = byte.Parse(node["Quality9"].InnerText);
        tempObj.PetId10 = uint.Parse(node["PetId10"].InnerText);
        tempObj.Quality10 = byte.Parse(node["Quality10"].InnerText);
        // Duplicate IDs throw ArgumentException; the earlier row stays in place.
        DataSet.Add(tempObj.ID, tempObj);
    }
}
