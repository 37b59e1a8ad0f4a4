/// <summary>
/// Reads, in this order, the uint m_unGold, the uint m_unShuiJing, the byte m_uLevel and the uint
/// m_unExp. Changing the order of any two reads would misalign every field after them.
/// </summary>
public class CMsg_GTC_PlayerGoldRelt : GTC_MessageBase
{
	public uint m_unGold;

	public uint m_unShuiJing;

	public byte m_uLevel;

	public uint m_unExp;

	public CMsg_GTC_PlayerGoldRelt() : base(3302)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_unGold);
		base.ReadData(ref this.m_unShuiJing);
		base.ReadData(ref this.m_uLevel);
		base.ReadData(ref this.m_unExp);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PlayerGoldRelt";
	}
}
