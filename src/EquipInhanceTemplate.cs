/*
 * Reads per-level enhancement rows from XML into a dictionary keyed by itemLevel and returns a row
 * by that level, or null if none was parsed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
public class EquipInhanceTemplate
{
	public byte itemLevel;

	public uint itemRate;

	public float levelNum;

	public float goldNum;

}
public class EquipInhanceTemplate_DataSet : XMLReader
{
	/// <summary>
	/// Because the key is a byte, it holds at most 256 distinct levels, 0 to 255.
	/// </summary>
	private Dictionary<byte, EquipInhanceTemplate> DataSet = new Dictionary<byte, EquipInhanceTemplate>();

	public EquipInhanceTemplate_DataSet()
	{
	}

	public EquipInhanceTemplate GetTemplate(byte key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// A missing element or non-numeric text throws before Add is reached. A repeated itemLevel
	/// makes Add throw ArgumentException.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		EquipInhanceTemplate item = new EquipInhanceTemplate();
		item.itemLevel=byte.Parse(node["itemLevel"].InnerText);
		item.itemRate=uint.Parse(node["itemRate"].InnerText);
		// Parsed with the invariant culture so the decimal separator is always a dot.
		item.levelNum=float.Parse(node["levelNum"].InnerText, CultureInfo.InvariantCulture);
		item.goldNum=float.Parse(node["goldNum"].InnerText, CultureInfo.InvariantCulture);
		DataSet.Add(item.itemLevel, item);
	}
}
