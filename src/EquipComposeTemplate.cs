/*
 * Loads equipment compose rows keyed by EquipLevel. Each row holds a needItemID and four parallel
 * groups of six values, quality, needQuality, needNum, NeedGold, oldQuality and oldEquipNum,
 * suffixed 1 to 4. ParseNode reads all twenty-six elements from one XML node and stores the row.
 * GetTemplate returns a row by EquipLevel, or null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
public class EquipComposeTemplate
{
	public uint EquipLevel;

	public uint needItemID;

	/// <summary>
	/// The fields ending in 1 form one group; groups 2, 3 and 4 below repeat the same six names
	/// with their own suffix.
	/// </summary>
	public uint quality1;

	public uint needQuality1;

	public uint needNum1;

	public uint NeedGold1;

	public uint oldQuality1;

	public uint oldEquipNum1;

	public uint quality2;

	public uint needQuality2;

	public uint needNum2;

	public uint NeedGold2;

	public uint oldQuality2;

	public uint oldEquipNum2;

	public uint quality3;

	public uint needQuality3;

	public uint needNum3;

	public uint NeedGold3;

	public uint oldQuality3;

	public uint oldEquipNum3;

	public uint quality4;

	public uint needQuality4;

	public uint needNum4;

	public uint NeedGold4;

	public uint oldQuality4;

	public uint oldEquipNum4;

}
public class EquipComposeTemplate_DataSet : XMLReader
{
	private Dictionary<uint, EquipComposeTemplate> DataSet = new Dictionary<uint, EquipComposeTemplate>();

	public EquipComposeTemplate_DataSet()
	{
	}

	public EquipComposeTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// Reads groups 1 to 4 in order; an error in any element, for example the text "-5" in
	/// NeedGold3, throws OverflowException and drops the whole row.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		EquipComposeTemplate item = new EquipComposeTemplate();
		item.EquipLevel=uint.Parse(node["EquipLevel"].InnerText);
		item.needItemID=uint.Parse(node["needItemID"].InnerText);
		item.quality1=uint.Parse(node["quality1"].InnerText);
		item.needQuality1=uint.Parse(node["needQuality1"].InnerText);
		item.needNum1=uint.Parse(node["needNum1"].InnerText);
		item.NeedGold1=uint.Parse(node["NeedGold1"].InnerText);
		item.oldQuality1=uint.Parse(node["oldQuality1"].InnerText);
		item.oldEquipNum1=uint.Parse(node["oldEquipNum1"].InnerText);
		item.quality2=uint.Parse(node["quality2"].InnerText);
		item.needQuality2=uint.Parse(node["needQuality2"].InnerText);
		item.needNum2=uint.Parse(node["needNum2"].InnerText);
		item.NeedGold2=uint.Parse(node["NeedGold2"].InnerText);
		item.oldQuality2=uint.Parse(node["oldQuality2"].InnerText);
		item.oldEquipNum2=uint.Parse(node["oldEquipNum2"].InnerText);
		item.quality3=uint.Parse(node["quality3"].InnerText);
		item.needQuality3=uint.Parse(node["needQuality3"].InnerText);
		item.needNum3=uint.Parse(node["needNum3"].InnerText);
		item.NeedGold3=uint.Parse(node["NeedGold3"].InnerText);
		item.oldQuality3=uint.Parse(node["oldQuality3"].InnerText);
		item.oldEquipNum3=uint.Parse(node["oldEquipNum3"].InnerText);
		item.quality4=uint.Parse(node["quality4"].InnerText);
		item.needQuality4=uint.Parse(node["needQuality4"].InnerText);
		item.needNum4=uint.Parse(node["needNum4"].InnerText);
		item.NeedGold4=uint.Parse(node["NeedGold4"].InnerText);
		item.oldQuality4=uint.Parse(node["oldQuality4"].InnerText);
		item.oldEquipNum4=uint.Parse(node["oldEquipNum4"].InnerText);
		// Each EquipLevel may appear once; a repeat makes Add throw ArgumentException.
		DataSet.Add(item.EquipLevel, item);
	}
}
