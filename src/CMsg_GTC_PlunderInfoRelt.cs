/// <summary>
/// Reads a one-byte count, then exactly that many SPlunderPlayerInfo entries in order, each filled
/// by its own ReadData call on this message. A count of 0 leaves an empty array, and 255 is the
/// largest.
/// </summary>
public class CMsg_GTC_PlunderInfoRelt : GTC_MessageBase
{
	public byte m_ubCount;

	public SPlunderPlayerInfo[] m_SPlunderPlayerInfos;

	public CMsg_GTC_PlunderInfoRelt() : base(3135)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		this.m_SPlunderPlayerInfos = new SPlunderPlayerInfo[(int)this.m_ubCount];
		for (uint num = 0u; num < this.m_ubCount; num += 1u)
		{
			this.m_SPlunderPlayerInfos[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PlunderInfoRelt";
	}
}
