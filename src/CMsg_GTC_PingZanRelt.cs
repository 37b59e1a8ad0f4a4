/// <summary>
/// Reads two bytes in order, m_uType then m_uResult, from the body. MsgToString returns the fixed
/// class name.
/// </summary>
public class CMsg_GTC_PingZanRelt : GTC_MessageBase
{
	public byte m_uType;

	public byte m_uResult;

	public CMsg_GTC_PingZanRelt() : base(3310)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uType);
		base.ReadData(ref this.m_uResult);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PingZanRelt";
	}
}
