/*
 * Loads reward rows of gold and two item and count pairs, stored under their integral value.
 * GetTemplate takes an integral and returns the row for exactly that value, or null; a value lying
 * between two rows finds nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
//规则的奖励
public class DailyAwardTemplate
{
	public uint integral;

	public uint gold;

	public uint itemID1;

	public uint num1;

	public uint itemID2;

	public uint num2;

}
public class DailyAwardTemplate_DataSet : XMLReader
{
	private Dictionary<uint, DailyAwardTemplate> DataSet = new Dictionary<uint, DailyAwardTemplate>();

	public DailyAwardTemplate_DataSet()
	{
	}

	public DailyAwardTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	public override void ParseNode(XmlNode node)
	{
		DailyAwardTemplate item = new DailyAwardTemplate();
		item.integral=uint.Parse(node["integral"].InnerText);
		item.gold=uint.Parse(node["gold"].InnerText);
		item.itemID1=uint.Parse(node["itemID1"].InnerText);
		item.num1=uint.Parse(node["num1"].InnerText);
		item.itemID2=uint.Parse(node["itemID2"].InnerText);
		item.num2=uint.Parse(node["num2"].InnerText);
		// integral is the key, so two rows with the same integral make Add throw.
		DataSet.Add(item.integral, item);
	}
}
