/// <summary>
/// Reads level and exp rows from XML entry elements into a private dictionary keyed by byte level.
/// GetTemplate takes a byte, so only levels 0 to 255 can be looked up.
/// </summary>
public class TryExpTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<byte, TryExpTemplate> DataSet = new System.Collections.Generic.Dictionary<byte, TryExpTemplate>();
	
	public TryExpTemplate_DataSet()
	{
	}
	
	public TryExpTemplate GetTemplate(byte key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	public override void ParseNode(System.Xml.XmlNode node)
	{
		TryExpTemplate tryExpTemplate = new TryExpTemplate();
		tryExpTemplate.level = byte.Parse(node["level"].InnerText);
		tryExpTemplate.exp = uint.Parse(node["exp"].InnerText);
		// A repeated level throws here.
		this.DataSet.Add(tryExpTemplate.level, tryExpTemplate);
	}
}
