/// <summary>
/// Reads a one-byte count, then that many SPayItem entries in order, each filled from this message.
/// A count of 0 gives an empty array, and 255 is the largest.
/// </summary>
public class CMsg_GTC_PayItemRelt : GTC_MessageBase
{
	public byte m_ubCount;

	public SPayItem[] m_SPayItems;

	public CMsg_GTC_PayItemRelt() : base(3149)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		this.m_SPayItems = new SPayItem[(int)this.m_ubCount];
		for (uint num = 0u; num < this.m_ubCount; num += 1u)
		{
			this.m_SPayItems[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PayItemRelt";
	}
}
