/*
 * Loads daily task rows of title, type, needed level and count, integral and link, keyed by
 * taskID. ParseNode adds one row per XML node, and GetTemplate returns a row by taskID or null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
public class DailyTemplate
{
	public uint taskID;

	public string title;

	public byte taskType;

	public byte needLevel;

	public uint needNum;

	public uint integral;

	public byte link;

}
public class DailyTemplate_DataSet : XMLReader
{
	private Dictionary<uint, DailyTemplate> DataSet = new Dictionary<uint, DailyTemplate>();

	public DailyTemplate_DataSet()
	{
	}

	public DailyTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	public override void ParseNode(XmlNode node)
	{
		DailyTemplate item = new DailyTemplate();
		item.taskID=uint.Parse(node["taskID"].InnerText);
		item.title=node["title"].InnerText;
		// taskType, needLevel and link are bytes and must be 0 to 255; needNum and integral accept
		// any uint.
		item.taskType=byte.Parse(node["taskType"].InnerText);
		item.needLevel=byte.Parse(node["needLevel"].InnerText);
		item.needNum=uint.Parse(node["needNum"].InnerText);
		item.integral=uint.Parse(node["integral"].InnerText);
		item.link=byte.Parse(node["link"].InnerText);
		DataSet.Add(item.taskID, item);
	}
}
