/// <summary>
/// Reads the uint m_unItemID, then the byte m_uResult, in that order. MsgToString returns the fixed
/// class name.
/// </summary>
public class CMsg_GTC_UseItemRelt : GTC_MessageBase
{
	public uint m_unItemID;

	public byte m_uResult;

	public CMsg_GTC_UseItemRelt() : base(3151)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_unItemID);
		base.ReadData(ref this.m_uResult);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_UseItemRelt";
	}
}
