/*
 * Maps each byte level to one uint gold value parsed from XML; GetTemplate returns null for levels
 * with no row.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class RoleGoldTemplate
{
    public byte m_nLevel;
    public uint m_nGold;
}
public class RoleGoldTemplate_DataSet : XMLReader
{
    Dictionary<byte, RoleGoldTemplate> DataSet = new Dictionary<byte, RoleGoldTemplate>();
    public RoleGoldTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        RoleGoldTemplate tempObj = new RoleGoldTemplate();
        tempObj.m_nLevel = byte.Parse(node["m_nLevel"].InnerText);
        tempObj.m_nGold = uint.Parse(node["m_nGold"].InnerText);
        // A duplicate level throws ArgumentException, and the first row stays stored.
        DataSet.Add(tempObj.m_nLevel, tempObj);
    }
}
