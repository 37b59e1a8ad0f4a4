/// <summary>
/// Reads the byte m_uResult, then the uint m_unNewTime. The reads must follow the body's layout, or
/// both values come out wrong.
/// </summary>
public class CMsg_GTC_PetGetGiftRelt : GTC_MessageBase
{
	public byte m_uResult;

	public uint m_unNewTime;

	public CMsg_GTC_PetGetGiftRelt() : base(3290)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uResult);
		base.ReadData(ref this.m_unNewTime);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PetGetGiftRelt";
	}
}
