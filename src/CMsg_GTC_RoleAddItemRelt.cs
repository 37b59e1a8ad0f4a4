/// <summary>
/// Reads two uint values in order, m_ubCount and then m_ItemID. Here m_ubCount is declared as a
/// uint, so it takes the uint read.
/// </summary>
public class CMsg_GTC_RoleAddItemRelt : GTC_MessageBase
{
	public uint m_ubCount;

	public uint m_ItemID;

	public CMsg_GTC_RoleAddItemRelt() : base(3058)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		base.ReadData(ref this.m_ItemID);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RoleAddItemRelt";
	}
}
