/*
 * Reads equipment compose rows from XML into a dictionary keyed by Id and returns a row by Id, or
 * null if none was parsed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
public class EquipComposeNumTemplate
{
	public uint Id;

	public byte quality;

	/// <summary>
	/// Parsed with the invariant culture, so "1.5" reads the same in a comma-decimal locale.
	/// </summary>
	public float Num;

}
public class EquipComposeNumTemplate_DataSet : XMLReader
{
	private Dictionary<uint, EquipComposeNumTemplate> DataSet = new Dictionary<uint, EquipComposeNumTemplate>();

	public EquipComposeNumTemplate_DataSet()
	{
	}

	public EquipComposeNumTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// A missing child element throws NullReferenceException, and a repeated Id makes Add throw.
	/// quality must fit in a byte, 0 to 255.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		EquipComposeNumTemplate item = new EquipComposeNumTemplate();
		item.Id=uint.Parse(node["Id"].InnerText);
		item.quality=byte.Parse(node["quality"].InnerText);
		item.Num=float.Parse(node["Num"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		DataSet.Add(item.Id, item);
	}
}
