/// <summary>
/// Always reads exactly 100 ServerInfo entries into a new array. No count is read first, so the
/// body has to carry all 100 entries.
/// </summary>
public class CMsg_GTC_ServerListRelt : GTC_MessageBase
{
	public ServerInfo[] m_serverInfo;

	public CMsg_GTC_ServerListRelt() : base(3004)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_serverInfo = new ServerInfo[100];
		for (uint num = 0u; num < 100u; num += 1u)
		{
			this.m_serverInfo[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_ServerListRelt";
	}
}
