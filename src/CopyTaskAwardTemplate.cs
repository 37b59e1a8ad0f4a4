/*
 * Loads copy task reward rows of six item ID and count pairs, keyed by a byte level. ParseNode
 * builds each row from an XML node and adds it. GetTemplate fetches a row by level or returns
 * null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
//副本任务奖励数据
public class CopyTaskAwardTemplate
{
	public byte level;

	public uint itemID1;

	/// <summary>
	/// Counts are bytes, so each itemNumN is limited to 0 to 255, while item IDs take the full uint
	/// range.
	/// </summary>
	public byte itemNum1;

	public uint itemID2;

	public byte itemNum2;

	public uint itemID3;

	public byte itemNum3;

	public uint itemID4;

	public byte itemNum4;

	public uint itemID5;

	public byte itemNum5;

	public uint itemID6;

	public byte itemNum6;

}
public class CopyTaskAwardTemplate_DataSet : XMLReader
{
	/// <summary>
	/// Keyed by byte, so at most 256 distinct levels can be stored.
	/// </summary>
	private Dictionary<byte, CopyTaskAwardTemplate> DataSet = new Dictionary<byte, CopyTaskAwardTemplate>();

	public CopyTaskAwardTemplate_DataSet()
	{
	}

	public CopyTaskAwardTemplate GetTemplate(byte key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	public override void ParseNode(XmlNode node)
	{
		CopyTaskAwardTemplate item = new CopyTaskAwardTemplate();
		item.level=byte.Parse(node["level"].InnerText);
		item.itemID1=uint.Parse(node["itemID1"].InnerText);
		item.itemNum1=byte.Parse(node["itemNum1"].InnerText);
		item.itemID2=uint.Parse(node["itemID2"].InnerText);
		item.itemNum2=byte.Parse(node["itemNum2"].InnerText);
		item.itemID3=uint.Parse(node["itemID3"].InnerText);
		item.itemNum3=byte.Parse(node["itemNum3"].InnerText);
		item.itemID4=uint.Parse(node["itemID4"].InnerText);
		item.itemNum4=byte.Parse(node["itemNum4"].InnerText);
		item.itemID5=uint.Parse(node["itemID5"].InnerText);
		item.itemNum5=byte.Parse(node["itemNum5"].InnerText);
		item.itemID6=uint.Parse(node["itemID6"].InnerText);
		item.itemNum6=byte.Parse(node["itemNum6"].InnerText);
		// A repeated level throws ArgumentException.
		DataSet.Add(item.level, item);
	}
}
