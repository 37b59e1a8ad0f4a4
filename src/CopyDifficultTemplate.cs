/*
 * Loads copy difficulty rows from XML into dictionaries keyed by copyID and looks them up. Both
 * readers work the same way. ParseNode builds one template from a node's child elements and adds
 * it to a private dictionary. GetTemplate then reads that dictionary. A lookup can only find rows
 * that have already gone through ParseNode.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
//普通副本难度
public class CopyDifficultServerTemplate_DataSet : XMLReader
{
	/// <summary>
	/// Holds rows keyed by copyID. Only ParseNode writes it and only GetTemplate reads it.
	/// </summary>
	private Dictionary<uint, CopyDifficultServerTemplate> DataSet = new Dictionary<uint, CopyDifficultServerTemplate>();

	public CopyDifficultServerTemplate_DataSet()
	{
	}

	/// <summary>
	/// Returns the row stored under key, or null when no parsed row has that copyID, so callers
	/// must check for null.
	/// </summary>
	public CopyDifficultServerTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// Every child element named below must exist, or node[...] returns null and reading InnerText
	/// throws NullReferenceException. Text that is not an unsigned integer throws FormatException,
	/// and out-of-range text throws OverflowException; for example, a level above 255 fails because
	/// level is a byte. The item is added only after every field parses, so a node that fails adds
	/// nothing.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		CopyDifficultServerTemplate item = new CopyDifficultServerTemplate();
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
		// Add throws ArgumentException if an earlier node used the same copyID, so copyID must be
		// unique across the data.
		DataSet.Add(item.copyID, item);
	}
}
/// <summary>
/// Plain data holder filled by CopyDifficultTemplate_DataSet.ParseNode. Every field except obstacle
/// is a uint.
/// </summary>
public class CopyDifficultTemplate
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
/// <summary>
/// Uses the same load-and-lookup pattern as the reader above, but stores CopyDifficultTemplate
/// rows.
/// </summary>
public class CopyDifficultTemplate_DataSet : XMLReader
{
	private Dictionary<uint, CopyDifficultTemplate> DataSet = new Dictionary<uint, CopyDifficultTemplate>();

	public CopyDifficultTemplate_DataSet()
	{
	}

	public CopyDifficultTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// Fields are read in the same order the class declares them. obstacle is parsed as a byte, so
	/// any value from 0 to 255 is accepted; nothing here limits it to the shapes 1, 2 and 3.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		CopyDifficultTemplate item = new CopyDifficultTemplate();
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
		// A repeated copyID throws here, and rows added before it stay in the dictionary.
		DataSet.Add(item.copyID, item);
	}
}
