/// <summary>
/// Loads server records from XML entry elements into a public dictionary keyed by serverID.
/// ParseNode runs once for each entry during XMLReader.Load. GetTemplate returns null when the ID
/// is absent. A missing element, a bad number or a duplicate serverID throws.
/// </summary>
public class ServerTemplate_DataSet : XMLReader
{
	public System.Collections.Generic.Dictionary<uint, ServerTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, ServerTemplate>();
	
    public ServerTemplate_DataSet()
	{
		
	}
	
	public ServerTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	public override void ParseNode(System.Xml.XmlNode node)
	{
		ServerTemplate serverTemplate = new ServerTemplate();
		serverTemplate.serverID = uint.Parse(node["serverID"].InnerText);
		serverTemplate.serverIP = node["serverIP"].InnerText;
		serverTemplate.serverPort = uint.Parse(node["serverPort"].InnerText);
		serverTemplate.serverName = node["serverName"].InnerText;
		this.DataSet.Add(serverTemplate.serverID, serverTemplate);
	}
}
