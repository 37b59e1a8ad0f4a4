/// <summary>
/// Reads a one-byte count, then exactly that many SItemInfo entries in order, each filled by its
/// own ReadData call on this message. A count of 0 leaves an empty array, and 255 is the largest.
/// </summary>
public class CMsg_GTC_RoleItemListRelt : GTC_MessageBase
{
	public byte m_ubCount;

	public SItemInfo[] m_SItemInfos;

	public CMsg_GTC_RoleItemListRelt() : base(3057)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		this.m_SItemInfos = new SItemInfo[(int)this.m_ubCount];
		for (uint num = 0u; num < this.m_ubCount; num += 1u)
		{
			this.m_SItemInfos[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RoleItemListRelt";
	}
}
