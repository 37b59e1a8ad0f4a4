/*
 * Loads per-level m_nExp and m_nMaxExp pairs into a dictionary keyed by the byte m_nLevel, which
 * GetTemplate reads.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class RoleExpTemplate
{
    public byte m_nLevel;
    public uint m_nExp;
    public uint m_nMaxExp;
}
public class RoleExpTemplate_DataSet : XMLReader
{
    Dictionary<byte, RoleExpTemplate> DataSet = new Dictionary<byte, RoleExpTemplate>();
    public RoleExpTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        RoleExpTemplate tempObj = new RoleExpTemplate();
        tempObj.m_nLevel = byte.Parse(node["m_nLevel"].InnerText);
        tempObj.m_nExp = uint.Parse(node["m_nExp"].InnerText);
        tempObj.m_nMaxExp = uint.Parse(node["m_nMaxExp"].InnerText);
        // ParseNode parses both values without comparing them, and a repeated level throws.
        DataSet.Add(tempObj.m_nLevel, tempObj);
    }
}
