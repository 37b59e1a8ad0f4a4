/*
 * Reads stage rows of a value and an item ID and stores them by byte level; GetTemplate returns
 * null for a level with no row.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class RelationStageTemplate
{
    public byte level;
    public uint value;
    public uint itemId;
}
public class RelationStageTemplate_DataSet : XMLReader
{
    Dictionary<byte, RelationStageTemplate> DataSet = new Dictionary<byte, RelationStageTemplate>();
    public RelationStageTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        RelationStageTemplate tempObj = new RelationStageTemplate();
        tempObj.level = byte.Parse(node["level"].InnerText);
        tempObj.value = uint.Parse(node["value"].InnerText);
        tempObj.itemId = uint.Parse(node["itemId"].InnerText);
        // The byte key limits levels to 0 to 255, and a duplicate level throws ArgumentException.
        DataSet.Add(tempObj.level, tempObj);
    }
}
