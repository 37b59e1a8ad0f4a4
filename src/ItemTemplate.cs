/*
 * Loads item records from XML into a table keyed by ItemId and, while parsing, sorts sellable
 * items into id lists. ParseNode stores every record in the dictionary. It then appends the id to
 * lstID when SaleType is non-zero, and to one of three sub-lists chosen by ItemtAtribute.
 * GetTemplate answers single lookups, and the GetLstID methods hand out the lists in the order the
 * records were parsed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public class ItemTemplate
{
    public uint ItemId;           // 物品Id
    public uint IconId;           // 物品图片
    public uint ItemName;         // 物品名称
    public uint ItemType;         // 物品类型
    public uint AssignID;           // 物品属性
    public uint SaleType;         // 物品售卖类型0:不可以售卖 1:出售金币 2:出售银币 3:出售RMB
    public uint Price;            // 物品价值
    public uint ItemDecribe;      // 描述
    public uint ItemtAtribute;    // 是否是装备
};

public class ItemTemplate_DataSet : XMLReader
{
    Dictionary<uint, ItemTemplate> DataSet = new Dictionary<uint, ItemTemplate>();
    //列表单使用
    List<uint> lstID = new List<uint>();            // 可以售卖出物品
    List<uint> lstID1 = new List<uint>();            // 可以售卖出物品 类型1:材料
    List<uint> lstID2 = new List<uint>();            // 可以售卖出物品 类型2:消耗品
    List<uint> lstID3 = new List<uint>();            // 可以售卖出物品 类型3:礼包

    public ItemTemplate_DataSet()
	{
	}

    public ItemTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    //列表单使用
    public List<uint> GetLstID()
    {
        return lstID;
    }

    public List<uint> GetLstID1()
    {
        return lstID1;
    }

    public List<uint> GetLstID2()
    {
        return lstID2;
    }

    public List<uint> GetLstID3()
    {
        return lstID3;
    }

    public override void ParseNode(XmlNode node)
    {
        ItemTemplate aT = new ItemTemplate();
        aT.ItemId = UInt32.Parse(node["ItemId"].InnerText);
        aT.IconId = UInt32.Parse(node["IconId"].InnerText);
        aT.ItemName = UInt32.Parse(node["ItemName"].InnerText);
        aT.ItemType = UInt32.Parse(node["ItemType"].InnerText);
        aT.AssignID = UInt32.Parse(node["AssignID"].InnerText);
        aT.SaleType = UInt32.Parse(node["SaleType"].InnerText);
        aT.Price = UInt32.Parse(node["Price"].InnerText);
        aT.ItemDecribe = UInt32.Parse(node["ItemDecribe"].InnerText);
        aT.ItemtAtribute = UInt32.Parse(node["ItemtAtribute"].InnerText);
        // Add runs before any list is touched. A duplicate ItemId therefore throws first, and no
        // list gets a repeated id from that record.
        DataSet.Add(aT.ItemId, aT);

        // For example, SaleType 2 with ItemtAtribute 3 lands in lstID and lstID3. SaleType 0 lands
        // in no list. SaleType 1 with ItemtAtribute 5 lands only in lstID.
        if (aT.SaleType > 0)
        {
            lstID.Add(aT.ItemId);
            if (aT.ItemtAtribute == 1)
            {
                lstID1.Add(aT.ItemId);
            }
            else if (aT.ItemtAtribute == 2)
            {
                lstID2.Add(aT.ItemId);
            }
            else if (aT.ItemtAtribute == 3)
            {
                lstID3.Add(aT.ItemId);
            }
        }
    }
}
