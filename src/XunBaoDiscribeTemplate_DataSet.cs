/// <summary>
/// Reads treasure-hunt descriptions from XML entry elements into a private dictionary keyed by byte
/// ID. GetTemplate returns null for a missing ID, and GetDataSetCount reports how many rows were
/// loaded.
/// </summary>
public class XunBaoDiscribeTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<byte, XunBaoDiscribeTemplate> DataSet = new System.Collections.Generic.Dictionary<byte, XunBaoDiscribeTemplate>();
	
	public XunBaoDiscribeTemplate_DataSet()
	{
	}
	
	public XunBaoDiscribeTemplate GetTemplate(byte key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	public override void ParseNode(System.Xml.XmlNode node)
	{
		XunBaoDiscribeTemplate xunBaoDiscribeTemplate = new XunBaoDiscribeTemplate();
		// The ID must fit in a byte, so at most 256 distinct rows can be stored.
		xunBaoDiscribeTemplate.ID = byte.Parse(node["ID"].InnerText);
		xunBaoDiscribeTemplate.name = node["name"].InnerText;
		xunBaoDiscribeTemplate.IconID = uint.Parse(node["IconID"].InnerText);
		xunBaoDiscribeTemplate.discribe = node["discribe"].InnerText;
		// A repeated ID throws, which also keeps the count from including duplicates.
		this.DataSet.Add(xunBaoDiscribeTemplate.ID, xunBaoDiscribeTemplate);
	}
	
	public int GetDataSetCount()
	{
		return this.DataSet.Count;
	}
}
