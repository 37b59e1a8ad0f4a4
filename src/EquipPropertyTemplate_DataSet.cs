/*
 * Builds equipment templates from XML nodes and keeps them in a dictionary keyed by equipment id.
 * ParseNode turns one node into a template and stores it, and GetTemplate then looks templates up
 * by id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

// 装备模板数据对象
public class EquipPropertyTemplate
{
    public uint EquipId { get; set; }             // 装备Id
    public uint EquipName { get; set; }           // 装备名称
    public byte ItemType { get; set; }            // 物品类型 1:装备  3:宝石
    public byte EquipType { get; set; }           // 装备类型  1:武器 2:项链 3:头盔 4:手套 5:靴子 6:衣服
    public byte Equiplevel { get; set; }          // 装备等级
    public uint Attack { get; set; }              // 物品属性（攻击力）
    public uint Blood { get; set; }               // 物品属性（血量）
    public uint Decribe { get; set; }             // 装备描述
    public uint AssetID { get; set; }             // assetID
};

// 装备模板集合
public class EquipPropertyTemplate_DataSet : XMLReader
{
    /// <summary>
    /// Keyed by EquipId and filled only by ParseNode.
    /// </summary>
    Dictionary<uint, EquipPropertyTemplate> DataSet = new Dictionary<uint, EquipPropertyTemplate>();

    public EquipPropertyTemplate_DataSet()
	{
	}

    public EquipPropertyTemplate GetTemplate(uint key)
    {
        // An unknown id returns null instead of throwing, so callers must check the result.
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        EquipPropertyTemplate aT = new EquipPropertyTemplate();
        // Every child element must be present and numeric; otherwise this throws.
        aT.EquipId = UInt32.Parse(node["EquipId"].InnerText);
        aT.EquipName = UInt32.Parse(node["EquipName"].InnerText);
        // Byte fields take only 0 to 255, so text such as "300" throws an overflow.
        aT.ItemType = Byte.Parse(node["ItemType"].InnerText);
        aT.EquipType = Byte.Parse(node["EquipType"].InnerText);
        aT.Equiplevel = Byte.Parse(node["Equiplevel"].InnerText);
        aT.Attack = UInt32.Parse(node["Attack"].InnerText);
        aT.Blood = UInt32.Parse(node["Blood"].InnerText);
        aT.Decribe = UInt32.Parse(node["Decribe"].InnerText);
        aT.AssetID = UInt32.Parse(node["AssetID"].InnerText);
        // Add throws on a repeated EquipId, so each id may appear only once.
        DataSet.Add(aT.EquipId, aT);
    }
}
