/// <summary>
/// Reads a single signed byte into m_sbRelt from the message body. MsgToString returns the fixed
/// class name.
/// </summary>
public class CMsg_GTC_RoleCreateRelt : GTC_MessageBase
{
	public sbyte m_sbRelt;

	public CMsg_GTC_RoleCreateRelt() : base(2051)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_sbRelt);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RoleCreateRelt";
	}
}
