/// <summary>
/// Reads the byte m_ubCount, then always eight SBriefInfoToAdd entries. The loop uses the fixed 8
/// rather than m_ubCount, so the array length is always 8.
/// </summary>
public class CMsg_GTC_RefreshListRelt : GTC_MessageBase
{
	public byte m_ubCount;

	public SBriefInfoToAdd[] m_stFriendList;

	public CMsg_GTC_RefreshListRelt() : base(3102)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		this.m_stFriendList = new SBriefInfoToAdd[8];
		for (uint num = 0u; num < 8u; num += 1u)
		{
			this.m_stFriendList[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RefreshListRelt";
	}
}
