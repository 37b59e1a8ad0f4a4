/*
 * Reads XML rows with a start date, an end date, payMin and payMax values and a gift ID into
 * PayMoneyTemplate objects, stored by payID for GetTemplate.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public class PayMoneyTemplate
{
    public uint payID;
    public uint beginTimeY;
    /// <summary>
    /// Each date is split into a uint year and a byte month and day. ParseNode only checks that
    /// each value fits its type, so a month of 13 or a day of 0 is accepted.
    /// </summary>
    public byte beginTimeM;
    public byte beginTimeD;
    public uint endTimeY;
    public byte endTimeM;
    public byte endTimeD;
    public uint payMin;
    public uint payMax;
    public uint giftID;
}
public class PayMoneyTemplate_DataSet : XMLReader
{
    Dictionary<uint, PayMoneyTemplate> DataSet = new Dictionary<uint, PayMoneyTemplate>();
    public PayMoneyTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }
    public override void ParseNode(XmlNode node)
    {
        PayMoneyTemplate tempObj = new PayMoneyTemplate();
        tempObj.payID = uint.Parse(node["payID"].InnerText);
        tempObj.beginTimeY = uint.Parse(node["beginTimeY"].InnerText);
        tempObj.beginTimeM = byte.Parse(node["beginTimeM"].InnerText);
        tempObj.beginTimeD = byte.Parse(node["beginTimeD"].InnerText);
        tempObj.endTimeY = uint.Parse(node["endTimeY"].InnerText);
        tempObj.endTimeM = byte.Parse(node["endTimeM"].InnerText);
        tempObj.endTimeD = byte.Parse(node["endTimeD"].InnerText);
        tempObj.payMin = uint.Parse(node["payMin"].InnerText);
        tempObj.payMax = uint.Parse(node["payMax"].InnerText);
        tempObj.giftID = uint.Parse(node["giftID"].InnerText);
        // Keyed by payID instead of a field named ID; a repeated payID throws ArgumentException.
        DataSet.Add(tempObj.payID, tempObj);
    }
}
