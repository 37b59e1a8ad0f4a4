/// <summary>
/// Reads the byte m_unAwardState, the uints m_unTryNum, m_unCurCircle and m_unOldCircle, then a
/// byte count and that many STryBattleRankInfo entries. The count is read last among the single
/// values because the entries follow it directly in the body. A count of 0 gives an empty array,
/// and 255 is the largest.
/// </summary>
public class CMsg_GTC_TryRankRelt : GTC_MessageBase
{
	public byte m_unAwardState;

	public uint m_unTryNum;

	public uint m_unCurCircle;

	public uint m_unOldCircle;

	public byte m_ubCount;

	public STryBattleRankInfo[] m_STryBattleRankInfos;

	public CMsg_GTC_TryRankRelt() : base(3184)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_unAwardState);
		base.ReadData(ref this.m_unTryNum);
		base.ReadData(ref this.m_unCurCircle);
		base.ReadData(ref this.m_unOldCircle);
		base.ReadData(ref this.m_ubCount);
		this.m_STryBattleRankInfos = new STryBattleRankInfo[(int)this.m_ubCount];
		for (uint num = 0u; num < this.m_ubCount; num += 1u)
		{
			this.m_STryBattleRankInfos[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_TryRankRelt";
	}
}
