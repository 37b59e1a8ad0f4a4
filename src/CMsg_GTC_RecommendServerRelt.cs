/// <summary>
/// Fills m_serverInfo by calling its ReadData on this message. MsgToString returns the fixed class
/// name as text.
/// </summary>
public class CMsg_GTC_RecommendServerRelt : GTC_MessageBase
{
	public ServerInfo m_serverInfo;

	public CMsg_GTC_RecommendServerRelt() : base(3003)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_serverInfo.ReadData(this);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RecommendServerRelt";
	}
}
