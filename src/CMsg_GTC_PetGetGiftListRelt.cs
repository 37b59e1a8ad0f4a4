/// <summary>
/// Reads the byte m_uFreeNum, then always exactly three sPetGift entries. The count of three is
/// fixed in code rather than read from the body, so the array length is always 3.
/// </summary>
public class CMsg_GTC_PetGetGiftListRelt : GTC_MessageBase
{
	public byte m_uFreeNum;

	public sPetGift[] m_sPetGifts;

	public CMsg_GTC_PetGetGiftListRelt() : base(3291)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uFreeNum);
		this.m_sPetGifts = new sPetGift[3];
		for (uint num = 0u; num < 3u; num += 1u)
		{
			this.m_sPetGifts[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PetGetGiftListRelt";
	}
}
