/// <summary>
/// Reads a single uint into m_UID from the message body. MsgToString returns the fixed class name.
/// </summary>
public class CMsg_GTC_PetDelRelt : GTC_MessageBase
{
	public uint m_UID;

	public CMsg_GTC_PetDelRelt() : base(3283)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_UID);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PetDelRelt";
	}
}
