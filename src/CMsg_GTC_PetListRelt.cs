/// <summary>
/// Reads the byte m_uGirlNum, then the byte m_ubCount, then m_ubCount SPetInfo entries. Only
/// m_ubCount sizes the array, which holds 0 to 255 entries; m_uGirlNum plays no part in it.
/// </summary>
public class CMsg_GTC_PetListRelt : GTC_MessageBase
{
	public byte m_uGirlNum;

	public byte m_ubCount;

	public SPetInfo[] m_SPetInfos;

	public CMsg_GTC_PetListRelt() : base(3280)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uGirlNum);
		base.ReadData(ref this.m_ubCount);
		this.m_SPetInfos = new SPetInfo[(int)this.m_ubCount];
		for (uint num = 0u; num < this.m_ubCount; num += 1u)
		{
			this.m_SPetInfos[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PetListRelt";
	}
}
