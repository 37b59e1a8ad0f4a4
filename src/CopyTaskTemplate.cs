/*
 * Loads copy task rows of type, min, max and a text field, keyed by taskID, through ParseNode.
 * GetTemplate returns a row by taskID, or null if it is absent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
//副本任务数据
public class CopyTaskTemplate
{
	public uint taskID;

	public uint taskType;

	public uint min;

	public uint max;

	public string discrip;

}
public class CopyTaskTemplate_DataSet : XMLReader
{
	private Dictionary<uint, CopyTaskTemplate> DataSet = new Dictionary<uint, CopyTaskTemplate>();

	public CopyTaskTemplate_DataSet()
	{
	}

	public CopyTaskTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	public override void ParseNode(XmlNode node)
	{
		CopyTaskTemplate item = new CopyTaskTemplate();
		item.taskID=uint.Parse(node["taskID"].InnerText);
		item.taskType=uint.Parse(node["taskType"].InnerText);
		item.min=uint.Parse(node["min"].InnerText);
		item.max=uint.Parse(node["max"].InnerText);
		// discrip is the only field taken as text without parsing, so any content is accepted;
		// only a missing element throws.
		item.discrip=node["discrip"].InnerText;
		DataSet.Add(item.taskID, item);
	}
}
