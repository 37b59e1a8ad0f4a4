/// <summary>
/// Reads a single uint into m_unServersTime from the message body. MsgToString returns the fixed
/// class name.
/// </summary>
public class CMsg_GTC_ServersTimeRelt : GTC_MessageBase
{
	public uint m_unServersTime;

	public CMsg_GTC_ServersTimeRelt() : base(3301)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_unServersTime);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_ServersTimeRelt";
	}
}
