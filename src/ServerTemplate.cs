/// <summary>
/// Plain record for one server: ID, address, port and name, filled by ServerTemplate_DataSet.
/// </summary>
public class ServerTemplate
{
	public uint serverID;
	
	public string serverIP;
	
	public uint serverPort;
	
	public string serverName;
}
