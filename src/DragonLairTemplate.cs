/*
 * Loads dragon lair rows, one per DragonLairQuality byte value. Each row carries a Probatitly
 * value, four reward values, boss name, level, attack and HP, a dragon soul count and gold.
 * ParseNode fills the table from XML nodes, and GetTemplate returns the row for a quality or null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
//龙穴数据
public class DragonLairTemplate
{
	public byte DragonLairQuality;

	public uint Probatitly;

	public uint TimeReward;

	public uint OpenReward;

	public uint HighHurtReward;

	public uint ParticipateReward;

	public uint BossName;

	public uint BossLevel;

	public uint Attack;

	public uint HP;

	public uint DragonSoulCount;

	public uint Gold;

}
public class DragonLairTemplate_DataSet : XMLReader
{
	/// <summary>
	/// Byte keys allow at most 256 qualities; each quality may appear only once, or Add throws.
	/// </summary>
	private Dictionary<byte, DragonLairTemplate> DataSet = new Dictionary<byte, DragonLairTemplate>();

	public DragonLairTemplate_DataSet()
	{
	}

	public DragonLairTemplate GetTemplate(byte key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	public override void ParseNode(XmlNode node)
	{
		DragonLairTemplate item = new DragonLairTemplate();
		item.DragonLairQuality=byte.Parse(node["DragonLairQuality"].InnerText);
		// Parsed as uint, so negative text throws OverflowException and fractional text such as
		// "1.5" throws FormatException.
		item.Probatitly=uint.Parse(node["Probatitly"].InnerText);
		item.TimeReward=uint.Parse(node["TimeReward"].InnerText);
		item.OpenReward=uint.Parse(node["OpenReward"].InnerText);
		item.HighHurtReward=uint.Parse(node["HighHurtReward"].InnerText);
		item.ParticipateReward=uint.Parse(node["ParticipateReward"].InnerText);
		item.BossName=uint.Parse(node["BossName"].InnerText);
		item.BossLevel=uint.Parse(node["BossLevel"].InnerText);
		item.Attack=uint.Parse(node["Attack"].InnerText);
		item.HP=uint.Parse(node["HP"].InnerText);
		item.DragonSoulCount=uint.Parse(node["DragonSoulCount"].InnerText);
		item.Gold=uint.Parse(node["Gold"].InnerText);
		DataSet.Add(item.DragonLairQuality, item);
	}
}
