/*
 * Loads map unlock conditions from XML into a table keyed by ID and exposes them both one at a
 * time and as the whole dictionary. ParseNode reads eight unsigned fields per record, and
 * GetTemplate returns one entry or null. GetDataDic hands out the table that both methods share.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

// 地图解锁模板
public class MapUnlockCondition
{
    public uint ID;                                  // ID              1_2,2_3
    public uint Dif;                                // 地图难度
    public uint RowID;                              // 地图行
    public uint PreID1;                             // 前置条件章节(优先按照行)       1_1
    public uint PreDif1;                            // 前置条件章节难度      1
    public uint PreID2;                             // 前置条件关卡(按列)
    public uint PreDif2;                            // 前置条件关卡难度
    public uint NeedLevel;							// 解锁所需要的角色等级
};

// 地图解锁模板
public class MapUnlockCondition_DataSet : XMLReader
{
    Dictionary<uint, MapUnlockCondition> DataSet = new Dictionary<uint, MapUnlockCondition>();

    public MapUnlockCondition_DataSet()
	{
	}

    public MapUnlockCondition GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    // 解析数据
    public override void ParseNode(XmlNode node)
    {
        MapUnlockCondition aT = new MapUnlockCondition();
        // ID is parsed as a plain UInt32, so its text must be an unsigned decimal number; any
        // other character throws FormatException.
        aT.ID = UInt32.Parse(node["ID"].InnerText);
        aT.Dif = UInt32.Parse(node["Dif"].InnerText);
        aT.RowID = UInt32.Parse(node["RowID"].InnerText);
        aT.PreID1 = UInt32.Parse(node["PreID1"].InnerText);
        aT.PreDif1 = UInt32.Parse(node["PreDif1"].InnerText);
        aT.PreID2 = UInt32.Parse(node["PreID2"].InnerText);
        aT.PreDif2 = UInt32.Parse(node["PreDif2"].InnerText);
        aT.NeedLevel = UInt32.Parse(node["NeedLevel"].InnerText);

        // 添加字典集
        DataSet.Add(aT.ID, aT);
    }

    // 获取数据字典
    public Dictionary<uint, MapUnlockCondition> GetDataDic()
    {
        // Returns the live dictionary, so a caller that adds or removes entries changes what
        // GetTemplate finds.
        return DataSet;
    }
}
