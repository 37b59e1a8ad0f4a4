/// <summary>
/// Reads four uints in a fixed order: m_unTodayCircle, m_unCurCircle, m_unBestCirle and
/// m_unGetGold. The reads must keep this order, because each value's place in the body is set only
/// by the reads before it.
/// </summary>
public class CMsg_GTC_TryAwardDataRelt : GTC_MessageBase
{
	public uint m_unTodayCircle;

	public uint m_unCurCircle;

	public uint m_unBestCirle;

	public uint m_unGetGold;

	public CMsg_GTC_TryAwardDataRelt() : base(3190)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_unTodayCircle);
		base.ReadData(ref this.m_unCurCircle);
		base.ReadData(ref this.m_unBestCirle);
		base.ReadData(ref this.m_unGetGold);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_TryAwardDataRelt";
	}
}
