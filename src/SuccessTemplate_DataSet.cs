/// <summary>
/// Reads achievement rows from XML entry elements into a private dictionary keyed by sucID.
/// XMLReader.Load calls ParseNode once for each entry element. GetTemplate returns null for an
/// unknown ID. A missing element, a byte value over 255 in Type or sucType, or a repeated sucID
/// throws during loading.
/// </summary>
public class SuccessTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<uint, SuccessTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, SuccessTemplate>();
	
	public SuccessTemplate_DataSet()
	{
	}
	
	public SuccessTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	public override void ParseNode(System.Xml.XmlNode node)
	{
		SuccessTemplate successTemplate = new SuccessTemplate();
		successTemplate.sucID = uint.Parse(node["sucID"].InnerText);
		successTemplate.sucTitle = node["sucTitle"].InnerText;
		successTemplate.sucDescribe = node["sucDescribe"].InnerText;
		successTemplate.Type = byte.Parse(node["Type"].InnerText);
		successTemplate.sucType = byte.Parse(node["sucType"].InnerText);
		successTemplate.needNum = uint.Parse(node["needNum"].InnerText);
		successTemplate.parameter = uint.Parse(node["parameter"].InnerText);
		successTemplate.giftID = uint.Parse(node["giftID"].InnerText);
		this.DataSet.Add(successTemplate.sucID, successTemplate);
	}
}
