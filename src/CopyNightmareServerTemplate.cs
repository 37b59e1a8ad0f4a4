/*
 * Defines two record types for nightmare copies, each with its own loader. One is a server-side
 * record of group, level, next, exp, gold and six vessel values; the other is a display record
 * with names, tips, scene, required level, five stages of two monster IDs, exp, gold, obstacle
 * shape and limits. Each loader builds one record per XML node in ParseNode and stores it in a
 * private dictionary by copyID, and GetTemplate reads back from that dictionary. Lookups therefore
 * succeed only for copyIDs whose nodes were already parsed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
//噩梦副本难度
public class CopyNightmareServerTemplate
{
	/// <summary>
	/// Key under which the loader stores this record; it must be unique across the parsed nodes.
	/// </summary>
	public uint copyID;

	public uint groupID;

	public uint nextGroupId;

	/// <summary>
	/// Stored as a byte, so the XML value is limited to 0 to 255.
	/// </summary>
	public byte level;

	public uint next;

	public uint assignID;

	public uint awadid;

	public uint copyexp;

	public uint copygold;

	public uint vessel1;

	public uint vessel2;

	public uint vessel3;

	public uint vessel4;

	public uint vessel5;

	public uint vessel6;

	public uint ballNum;

	public uint NormalNum;

	public uint MonsterGold;

}
public class CopyNightmareServerTemplate_DataSet : XMLReader
{
	/// <summary>
	/// Populated only by ParseNode; nothing in this class removes or replaces entries.
	/// </summary>
	private Dictionary<uint, CopyNightmareServerTemplate> DataSet = new Dictionary<uint, CopyNightmareServerTemplate>();

	public CopyNightmareServerTemplate_DataSet()
	{
	}

	/// <summary>
	/// Returns the record for key, or null when no parsed node carried that copyID; a zero key is
	/// looked up like any other.
	/// </summary>
	public CopyNightmareServerTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// All eighteen child elements must be present and parse as numbers. A missing element raises
	/// NullReferenceException, text such as "-1" or "abc" raises OverflowException or
	/// FormatException, and nothing is stored in either case.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		CopyNightmareServerTemplate item = new CopyNightmareServerTemplate();
		item.copyID=uint.Parse(node["copyID"].InnerText);
		item.groupID=uint.Parse(node["groupID"].InnerText);
		item.nextGroupId=uint.Parse(node["nextGroupId"].InnerText);
		item.level=byte.Parse(node["level"].InnerText);
		item.next=uint.Parse(node["next"].InnerText);
		item.assignID=uint.Parse(node["assignID"].InnerText);
		item.awadid=uint.Parse(node["awadid"].InnerText);
		item.copyexp=uint.Parse(node["copyexp"].InnerText);
		item.copygold=uint.Parse(node["copygold"].InnerText);
		item.vessel1=uint.Parse(node["vessel1"].InnerText);
		item.vessel2=uint.Parse(node["vessel2"].InnerText);
		item.vessel3=uint.Parse(node["vessel3"].InnerText);
		item.vessel4=uint.Parse(node["vessel4"].InnerText);
		item.vessel5=uint.Parse(node["vessel5"].InnerText);
		item.vessel6=uint.Parse(node["vessel6"].InnerText);
		item.ballNum=uint.Parse(node["ballNum"].InnerText);
		item.NormalNum=uint.Parse(node["NormalNum"].InnerText);
		item.MonsterGold=uint.Parse(node["MonsterGold"].InnerText);
		// Add is used rather than the indexer, so a repeated copyID throws ArgumentException
		// instead of overwriting the first record.
		DataSet.Add(item.copyID, item);
	}
}
/// <summary>
/// Display-side record with the same fields as CopyDifficultTemplate; only
/// CopyNightmareTemplate_DataSet.ParseNode fills it here.
/// </summary>
public class CopyNightmareTemplate
{
	/// <summary>
	/// 副本ID。
	///</summary>
	public uint copyID;

	/// <summary>
	/// 副本ID。
	///</summary>
	public uint RowID;

	/// <summary>
	/// 副本名称。
	///</summary>
	public uint NameID;

	/// <summary>
	/// 副本失败tip。
	///</summary>
	public uint lostID;

	/// <summary>
	/// 副本胜利tip。
	///</summary>
	public uint winID;

	/// <summary>
	/// 副本宝箱数显示特效。
	///</summary>
	public uint BoxID;

	/// <summary>
	/// 追加说明。
	///</summary>
	public uint description;

	/// <summary>
	/// 是地图图片。
	///</summary>
	public uint sceneassetID;

	/// <summary>
	/// 需求等级。
	///</summary>
	public uint NeedLevel;

	/// <summary>
	/// 第1关怪物1。
	///</summary>
	public uint ID1_1;

	/// <summary>
	/// 第1关怪物2。
	///</summary>
	public uint ID1_2;

	/// <summary>
	/// 第2关怪物1。
	///</summary>
	public uint ID2_1;

	/// <summary>
	/// 第2关怪物2。
	///</summary>
	public uint ID2_2;

	/// <summary>
	/// 第3关怪物1。
	///</summary>
	public uint ID3_1;

	/// <summary>
	/// 第3关怪物2。
	///</summary>
	public uint ID3_2;

	/// <summary>
	/// 第4关怪物1。
	///</summary>
	public uint ID4_1;

	/// <summary>
	/// 第4关怪物2。
	///</summary>
	public uint ID4_2;

	/// <summary>
	/// 第5关怪物1。
	///</summary>
	public uint ID5_1;

	/// <summary>
	/// 第5关怪物2。
	///</summary>
	public uint ID5_2;

	/// <summary>
	/// 胜利经验值。
	///</summary>
	public uint copyexp;

	/// <summary>
	/// 胜利金币。
	///</summary>
	public uint copygold;

	/// <summary>
	/// 障碍点的形状
    ///（1三角形、2圆形、3矩形）。
	///</summary>
	public byte obstacle;

	/// <summary>
	/// 倒计时。
	///</summary>
	public uint copyTimeLimit;

	/// <summary>
	/// 球数限制。
	///</summary>
	public uint copyBallLimit;

}
public class CopyNightmareTemplate_DataSet : XMLReader
{
	/// <summary>
	/// Maps copyID to its parsed record, with one entry per successfully parsed node.
	/// </summary>
	private Dictionary<uint, CopyNightmareTemplate> DataSet = new Dictionary<uint, CopyNightmareTemplate>();

	public CopyNightmareTemplate_DataSet()
	{
	}

	public CopyNightmareTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// Copies twenty-four elements into the record; obstacle is read with byte.Parse, so values
	/// above 255 throw, while the rest accept any uint.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		CopyNightmareTemplate item = new CopyNightmareTemplate();
		item.copyID=uint.Parse(node["copyID"].InnerText);
		item.RowID=uint.Parse(node["RowID"].InnerText);
		item.NameID=uint.Parse(node["NameID"].InnerText);
		item.lostID=uint.Parse(node["lostID"].InnerText);
		item.winID=uint.Parse(node["winID"].InnerText);
		item.BoxID=uint.Parse(node["BoxID"].InnerText);
		item.description=uint.Parse(node["description"].InnerText);
		item.sceneassetID=uint.Parse(node["sceneassetID"].InnerText);
		item.NeedLevel=uint.Parse(node["NeedLevel"].InnerText);
		item.ID1_1=uint.Parse(node["ID1_1"].InnerText);
		item.ID1_2=uint.Parse(node["ID1_2"].InnerText);
		item.ID2_1=uint.Parse(node["ID2_1"].InnerText);
		item.ID2_2=uint.Parse(node["ID2_2"].InnerText);
		item.ID3_1=uint.Parse(node["ID3_1"].InnerText);
		item.ID3_2=uint.Parse(node["ID3_2"].InnerText);
		item.ID4_1=uint.Parse(node["ID4_1"].InnerText);
		item.ID4_2=uint.Parse(node["ID4_2"].InnerText);
		item.ID5_1=uint.Parse(node["ID5_1"].InnerText);
		item.ID5_2=uint.Parse(node["ID5_2"].InnerText);
		item.copyexp=uint.Parse(node["copyexp"].InnerText);
		item.copygold=uint.Parse(node["copygold"].InnerText);
		item.obstacle=byte.Parse(node["obstacle"].InnerText);
		item.copyTimeLimit=uint.Parse(node["copyTimeLimit"].InnerText);
		item.copyBallLimit=uint.Parse(node["copyBallLimit"].InnerText);
		// Keyed by copyID, not RowID, so two rows may share a RowID but not a copyID.
		DataSet.Add(item.copyID, item);
	}
}
