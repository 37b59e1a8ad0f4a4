/// <summary>
/// Reads a one-byte count, then that many sPetInfomation entries in order, each filled by its own
/// ReadData call on this message. A count of 0 leaves an empty array, and 255 is the largest.
/// </summary>
public class CMsg_GTC_PetInfomationRelt : GTC_MessageBase
{
	public byte m_ubCount;

	public sPetInfomation[] m_sPetInfomations;

	public CMsg_GTC_PetInfomationRelt() : base(3292)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		this.m_sPetInfomations = new sPetInfomation[(int)this.m_ubCount];
		for (uint num = 0u; num < this.m_ubCount; num += 1u)
		{
			this.m_sPetInfomations[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PetInfomationRelt";
	}
}
