/// <summary>
/// Reads a single byte into m_uType from the message body, and MsgToString returns the fixed class
/// name.
/// </summary>
public class CMsg_GTC_NoticePingZanRelt : GTC_MessageBase
{
	public byte m_uType;
	public CMsg_GTC_NoticePingZanRelt() : base(3312)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uType);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_NoticePingZanRelt";
	}
}
