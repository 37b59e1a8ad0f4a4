/// <summary>
/// Reads two uints in order, m_uAwardID and then m_uGiftID. Swapping the two reads would exchange
/// their values.
/// </summary>
public class CMsg_GTC_XunBaoAwardRelt : GTC_MessageBase
{
	public uint m_uAwardID;

	public uint m_uGiftID;

	public CMsg_GTC_XunBaoAwardRelt() : base(3244)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uAwardID);
		base.ReadData(ref this.m_uGiftID);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_XunBaoAwardRelt";
	}
}
