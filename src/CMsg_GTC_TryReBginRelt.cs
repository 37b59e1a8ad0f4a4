/// <summary>
/// Reads three uints, m_unTryNum, m_unHP and m_unAttack, then the byte m_unState, in that order.
/// Reordering the reads would misalign the fields after the change.
/// </summary>
public class CMsg_GTC_TryReBginRelt : GTC_MessageBase
{
	public uint m_unTryNum;

	public uint m_unHP;

	public uint m_unAttack;

	public byte m_unState;

	public CMsg_GTC_TryReBginRelt() : base(3192)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_unTryNum);
		base.ReadData(ref this.m_unHP);
		base.ReadData(ref this.m_unAttack);
		base.ReadData(ref this.m_unState);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_TryReBginRelt";
	}
}
