/// <summary>
/// Reads a single byte into m_uResult from the message body. MsgToString returns the fixed class
/// name.
/// </summary>
public class CMsg_GTC_TryPlayerRelt : GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_TryPlayerRelt() : base(3182)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uResult);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_TryPlayerRelt";
	}
}
