/// <summary>
/// Turns each XML entry element into a server-list record (ID, ip, port, state, name, url) and
/// keeps it in a public dictionary keyed by ID. XMLReader.Load drives ParseNode, and GetTemplate
/// returns null for an unknown ID. A missing child element or an unparsable number throws, a state
/// above 255 overflows byte.Parse, and a repeated ID makes Dictionary.Add throw.
/// </summary>
public class ServerListTemplate_DataSet : XMLReader
{
	public System.Collections.Generic.Dictionary<uint, ServerListTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, ServerListTemplate>();
	
    public ServerListTemplate_DataSet()
	{
	}
	
	public ServerListTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	public override void ParseNode(System.Xml.XmlNode node)
	{
		ServerListTemplate serverListTemplate = new ServerListTemplate();
		serverListTemplate.ID = uint.Parse(node["ID"].InnerText);
		serverListTemplate.ip = node["ip"].InnerText;
		serverListTemplate.port = uint.Parse(node["port"].InnerText);
		serverListTemplate.state = byte.Parse(node["state"].InnerText);
		serverListTemplate.name = node["name"].InnerText;
		serverListTemplate.url = node["url"].InnerText;
		this.DataSet.Add(serverListTemplate.ID, serverListTemplate);
	}
}
