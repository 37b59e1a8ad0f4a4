/*
 * Loads monster records from XML into a table keyed by MonsterID and returns them by id. ParseNode
 * reads seventeen fields from named child elements, keeping MonsterName as raw text and parsing
 * the rest as numbers. GetTemplate returns the stored object or null. That object is shared, so
 * edits made by a caller persist in the table.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;


// 怪物模板数据对象
public class MonsterTemplate
{
    public uint     MonsterID;			// 怪物ID
	public uint     assetID;			// assetID
	public string   MonsterName;		// 怪物名称
	public byte     type;				// 类型  1 普通   2 BOSS  3 副本
	public byte     race;				// 怪物种族
	public byte     level;				// 怪物等级
	public uint     HP;					// 怪物基础血量
	public uint     attack;				// 怪物基础攻击力
	public uint     skillID1;			// 技能编号1
	public uint     skillID2;			// 技能编号2
	public uint     skillID3;			// 技能编号3
    public uint     copygold;           // 奖励金币
    public uint     DropID;             // 掉落
	public uint     PassiveSkillID1;	// 被动技能编号1
	public uint     PassiveSkillID2;	// 被动技能编号2
	public uint     PassiveSkillID3;	// 被动技能编号3
    public uint     Diff;               // 地图难度
};

// 怪物模板数据集合
public class MonsterTemplate_DataSet : XMLReader
{
    Dictionary<uint, MonsterTemplate> DataSet = new Dictionary<uint, MonsterTemplate>();

    public MonsterTemplate_DataSet()
	{
	}

    public MonsterTemplate GetTemplate(uint key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }
        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        MonsterTemplate aT = new MonsterTemplate();
        aT.MonsterID = UInt32.Parse(node["MonsterID"].InnerText);
        aT.assetID = UInt32.Parse(node["assetID"].InnerText);
        // The name is taken verbatim from InnerText, including any surrounding whitespace in the
        // element.
        aT.MonsterName = node["MonsterName"].InnerText;
        // type, race and level must each be 0–255. A value such as "300" throws OverflowException,
        // and the record is not added.
        aT.type = Byte.Parse(node["type"].InnerText);
        aT.race = Byte.Parse(node["race"].InnerText);
        aT.level = Byte.Parse(node["level"].InnerText);
        aT.HP = UInt32.Parse(node["HP"].InnerText);
        aT.attack = UInt32.Parse(node["attack"].InnerText);
        aT.skillID1 = UInt32.Parse(node["skillID1"].InnerText);
        aT.skillID2 = UInt32.Parse(node["skillID2"].InnerText);
        aT.skillID3 = UInt32.Parse(node["skillID3"].InnerText);
        aT.copygold = UInt32.Parse(node["copygold"].InnerText);
        aT.DropID = UInt32.Parse(node["DropID"].InnerText);
        aT.PassiveSkillID1 = UInt32.Parse(node["PassiveSkillID1"].InnerText);
        aT.PassiveSkillID2 = UInt32.Parse(node["PassiveSkillID2"].InnerText);
        aT.PassiveSkillID3 = UInt32.Parse(node["PassiveSkillID3"].InnerText);
        aT.Diff = UInt32.Parse(node["Diff"].InnerText);
        // A repeated MonsterID throws ArgumentException from Add.
        DataSet.Add(aT.MonsterID, aT);
    }
}
