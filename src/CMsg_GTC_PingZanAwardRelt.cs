/// <summary>
/// Reads two bytes in order, first m_uType and then m_uResult. Swapping the two reads would
/// exchange their values.
/// </summary>
public class CMsg_GTC_PingZanAwardRelt : GTC_MessageBase
{
	public byte m_uType;

	public byte m_uResult;

	public CMsg_GTC_PingZanAwardRelt() : base(3311)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uType);
		base.ReadData(ref this.m_uResult);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PingZanAwardRelt";
	}
}
