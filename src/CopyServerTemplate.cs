/*
 * Loads per-copy server records holding group, level, next, exp, gold, vessel and count values,
 * keyed by copyID. ParseNode converts one XML node into a record and stores it. GetTemplate looks
 * it up, returning null for copyIDs that were not parsed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
public class CopyServerTemplate
{
	public uint copyID;

	public uint groupID;

	public uint nextGroupId;

	/// <summary>
	/// Parsed with byte.Parse, so only 0 to 255 is accepted.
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
public class CopyServerTemplate_DataSet : XMLReader
{
	private Dictionary<uint, CopyServerTemplate> DataSet = new Dictionary<uint, CopyServerTemplate>();

	public CopyServerTemplate_DataSet()
	{
	}

	public CopyServerTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// Fields are read in declaration order; any missing child element or non-numeric text aborts
	/// with an exception before the Add, leaving the dictionary unchanged.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		CopyServerTemplate item = new CopyServerTemplate();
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
		// Duplicate copyID values throw ArgumentException here.
		DataSet.Add(item.copyID, item);
	}
}
