/*
 * Parses per-level rows and stores them by their byte level, so at most 256 levels (0 to 255) can
 * be held and GetTemplate takes a byte key.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class PetExpTemplate
{
    public byte m_uLevel;
    public uint m_unExp;
    public uint m_Exp;
    public uint m_unAttak;
    public uint m_unBlood;
}
public class PetExpTemplate_DataSet : XMLReader
{
    Dictionary<byte, PetExpTemplate> DataSet = new Dictionary<byte, PetExpTemplate>();
    public PetExpTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        PetExpTemplate tempObj = new PetExpTemplate();
        tempObj.m_uLevel = byte.Parse(node["m_uLevel"].InnerText);
        tempObj.m_unExp = uint.Parse(node["m_unExp"].InnerText);
        tempObj.m_Exp = uint.Parse(node["m_Exp"].InnerText);
        tempObj.m_unAttak = uint.Parse(node["m_unAttak"].InnerText);
        tempObj.m_unBlood = uint.Parse(node["m_unBlood"].InnerText);
        // A repeated m_uLevel throws ArgumentException; levels need not run without gaps.
        DataSet.Add(tempObj.m_uLevel, tempObj);
    }
}
