/// <summary>
/// Reads finish-award rows from XML entry elements into a private dictionary keyed by byte ID.
/// GetTemplate returns null when a key is absent.
/// </summary>
public class XunBaoFinishAwardTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<byte, XunBaoFinishAwardTemplate> DataSet = new System.Collections.Generic.Dictionary<byte, XunBaoFinishAwardTemplate>();
	
	public XunBaoFinishAwardTemplate_DataSet()
	{
	}
	
	public XunBaoFinishAwardTemplate GetTemplate(byte key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	/// <summary>
	/// The ID is parsed as a byte and must stay within 0 to 255. The awardId, num and rate elements
	/// are unsigned, so a negative value throws.
	/// </summary>
	public override void ParseNode(System.Xml.XmlNode node)
	{
		XunBaoFinishAwardTemplate xunBaoFinishAwardTemplate = new XunBaoFinishAwardTemplate();
		xunBaoFinishAwardTemplate.ID = byte.Parse(node["ID"].InnerText);
		xunBaoFinishAwardTemplate.awardId = uint.Parse(node["awardId"].InnerText);
		xunBaoFinishAwardTemplate.num = uint.Parse(node["num"].InnerText);
		xunBaoFinishAwardTemplate.rate = uint.Parse(node["rate"].InnerText);
		xunBaoFinishAwardTemplate.name = node["name"].InnerText;
		// A duplicate ID makes Dictionary.Add throw.
		this.DataSet.Add(xunBaoFinishAwardTemplate.ID, xunBaoFinishAwardTemplate);
	}
}
