/// <summary>
/// Reads the byte m_ubCount, then the uint m_ItemID, in that order. MsgToString returns the fixed
/// class name.
/// </summary>
public class CMsg_GTC_RoleDelItemRelt : GTC_MessageBase
{
	public byte m_ubCount;

	public uint m_ItemID;

	public CMsg_GTC_RoleDelItemRelt() : base(3059)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		base.ReadData(ref this.m_ItemID);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RoleDelItemRelt";
	}
}
