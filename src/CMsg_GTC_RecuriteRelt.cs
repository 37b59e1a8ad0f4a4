/// <summary>
/// Reads a single byte into m_ubResult from the message body. MsgToString returns the fixed class
/// name.
/// </summary>
public class CMsg_GTC_RecuriteRelt : GTC_MessageBase
{
	public byte m_ubResult;

	public CMsg_GTC_RecuriteRelt() : base(3130)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubResult);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RecuriteRelt";
	}
}
