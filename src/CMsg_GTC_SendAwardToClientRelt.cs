/// <summary>
/// Reads a single uint into m_unIntegral from the message body. MsgToString returns the fixed class
/// name.
/// </summary>
public class CMsg_GTC_SendAwardToClientRelt : GTC_MessageBase
{
	public uint m_unIntegral;

	public CMsg_GTC_SendAwardToClientRelt() : base(3146)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_unIntegral);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_SendAwardToClientRelt";
	}
}
