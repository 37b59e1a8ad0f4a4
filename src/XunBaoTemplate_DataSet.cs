/// <summary>
/// Reads treasure-hunt rows from XML entry elements into a private dictionary keyed by the type
/// value rather than by a separate ID. GetTemplate returns null for an unknown type.
/// </summary>
public class XunBaoTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<uint, XunBaoTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, XunBaoTemplate>();
	
	public XunBaoTemplate_DataSet()
	{
	}
	
	public XunBaoTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	/// <summary>
	/// Each entry needs all eight elements. awardType must fit in a byte, and the numeric fields
	/// must be non-negative integers.
	/// </summary>
	public override void ParseNode(System.Xml.XmlNode node)
	{
		XunBaoTemplate xunBaoTemplate = new XunBaoTemplate();
		xunBaoTemplate.type = uint.Parse(node["type"].InnerText);
		xunBaoTemplate.name = node["name"].InnerText;
		xunBaoTemplate.awardType = byte.Parse(node["awardType"].InnerText);
		xunBaoTemplate.award = uint.Parse(node["award"].InnerText);
		xunBaoTemplate.num = uint.Parse(node["num"].InnerText);
		xunBaoTemplate.function = node["function"].InnerText;
		xunBaoTemplate.typeNum = uint.Parse(node["typeNum"].InnerText);
		xunBaoTemplate.Weight = uint.Parse(node["Weight"].InnerText);
		// Two rows with the same type make Dictionary.Add throw, so each type appears at most
		// once.
		this.DataSet.Add(xunBaoTemplate.type, xunBaoTemplate);
	}
}
