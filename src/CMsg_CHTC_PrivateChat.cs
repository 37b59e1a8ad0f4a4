/// <summary>
/// Incoming message with ID 1006 that reads a role ID and then content read with a length argument
/// of 100.
/// </summary>
public class CMsg_CHTC_PrivateChat : GTC_MessageBase
{
    public uint m_dwRoleGUID;
    public string m_szContent;

    public CMsg_CHTC_PrivateChat() : base(1006)
	{
	} 

    public override void ParseMessagBody()
	{
        ReadData(ref m_dwRoleGUID);
        ReadData(ref m_szContent, 100);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CHTC_PrivateChat";
	}
}
