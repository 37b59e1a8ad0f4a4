/*
 * Loads rows of twenty-six small counts, num1 to num26, each row stored under its id. ParseNode
 * reads one XML node into a CopyNumTemplate and adds it to the dictionary. GetTemplate returns
 * that row by id, or null if it was never parsed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
public class CopyNumTemplate
{
	public uint id;

	/// <summary>
	/// Each numN field is a byte, so its XML text must be a whole number from 0 to 255.
	/// </summary>
	public byte num1;

	public byte num2;

	public byte num3;

	public byte num4;

	public byte num5;

	public byte num6;

	public byte num7;

	public byte num8;

	public byte num9;

	public byte num10;

	public byte num11;

	public byte num12;

	public byte num13;

	public byte num14;

	public byte num15;

	public byte num16;

	public byte num17;

	public byte num18;

	public byte num19;

	public byte num20;

	public byte num21;

	public byte num22;

	public byte num23;

	public byte num24;

	public byte num25;

	public byte num26;

}
public class CopyNumTemplate_DataSet : XMLReader
{
	private Dictionary<uint, CopyNumTemplate> DataSet = new Dictionary<uint, CopyNumTemplate>();

	public CopyNumTemplate_DataSet()
	{
	}

	/// <summary>
	/// Does two dictionary lookups, ContainsKey then the indexer; an absent id returns null rather
	/// than throwing.
	/// </summary>
	public CopyNumTemplate GetTemplate(uint key)
	{
		if(DataSet.ContainsKey(key))
		{
			return DataSet[key];
		}
		return null;
	}

	/// <summary>
	/// Every one of num1 through num26 must exist as a child element; for example, "300" in num7
	/// throws OverflowException and the row is not added.
	/// </summary>
	public override void ParseNode(XmlNode node)
	{
		CopyNumTemplate item = new CopyNumTemplate();
		item.id=uint.Parse(node["id"].InnerText);
		item.num1=byte.Parse(node["num1"].InnerText);
		item.num2=byte.Parse(node["num2"].InnerText);
		item.num3=byte.Parse(node["num3"].InnerText);
		item.num4=byte.Parse(node["num4"].InnerText);
		item.num5=byte.Parse(node["num5"].InnerText);
		item.num6=byte.Parse(node["num6"].InnerText);
		item.num7=byte.Parse(node["num7"].InnerText);
		item.num8=byte.Parse(node["num8"].InnerText);
		item.num9=byte.Parse(node["num9"].InnerText);
		item.num10=byte.Parse(node["num10"].InnerText);
		item.num11=byte.Parse(node["num11"].InnerText);
		item.num12=byte.Parse(node["num12"].InnerText);
		item.num13=byte.Parse(node["num13"].InnerText);
		item.num14=byte.Parse(node["num14"].InnerText);
		item.num15=byte.Parse(node["num15"].InnerText);
		item.num16=byte.Parse(node["num16"].InnerText);
		item.num17=byte.Parse(node["num17"].InnerText);
		item.num18=byte.Parse(node["num18"].InnerText);
		item.num19=byte.Parse(node["num19"].InnerText);
		item.num20=byte.Parse(node["num20"].InnerText);
		item.num21=byte.Parse(node["num21"].InnerText);
		item.num22=byte.Parse(node["num22"].InnerText);
		item.num23=byte.Parse(node["num23"].InnerText);
		item.num24=byte.Parse(node["num24"].InnerText);
		item.num25=byte.Parse(node["num25"].InnerText);
		item.num26=byte.Parse(node["num26"].InnerText);
		// A second node with the same id makes Add throw ArgumentException.
		DataSet.Add(item.id, item);
	}
}
