using UnityEngine;
using System.Collections.Generic;
using System.Xml;
/// <summary>
/// Client-side normal stage row. The hard and nightmare variants share this exact layout.
/// </summary>
public class CopyTemplate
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
/// Table keyed by copyID.
/// </summary>
public class CopyTemplate_DataSet : XMLReader
{
	private Dictionary<uint, CopyTemplate> DataSet = new Dictionary<uint, CopyTemplate>();

	public CopyTemplate_DataSet()
	{
	}

	/// <summary>
	/// Returns null when the copyID is absent.
	/// </summary>
	public CopyTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// Every one of the 24 columns is required; a missing element throws a NullReferenceException.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		CopyTemplate item = new CopyTemplate();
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
		// obstacle is parsed as a byte.
		item.obstacle=byte.Parse(node["obstacle"].InnerText);
		item.copyTimeLimit=uint.Parse(node["copyTimeLimit"].InnerText);
		item.copyBallLimit=uint.Parse(node["copyBallLimit"].InnerText);
		// A duplicate copyID throws.
		DataSet.Add(item.copyID, item);
	}
}
