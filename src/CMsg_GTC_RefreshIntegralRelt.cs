/// <summary>
/// Reads a single uint into m_uIntegral from the message body. MsgToString returns the fixed class
/// name.
/// </summary>
public class CMsg_GTC_RefreshIntegralRelt : GTC_MessageBase
{
	public uint m_uIntegral;

	public CMsg_GTC_RefreshIntegralRelt() : base(3141)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uIntegral);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RefreshIntegralRelt";
	}
}
