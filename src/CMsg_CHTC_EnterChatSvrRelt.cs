/// <summary>
/// Incoming message with ID 1007 whose body is read as a role ID followed by a one-byte result
/// code.
/// </summary>
public class CMsg_CHTC_EnterChatSvrRelt : GTC_MessageBase
{
    public uint m_dwRoleID;
    public byte m_nResult;

    public CMsg_CHTC_EnterChatSvrRelt() : base(1007)
	{
	} 

    public override void ParseMessagBody()
	{
        ReadData(ref m_dwRoleID);
        ReadData(ref m_nResult);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CHTC_EnterChatSvrRelt";
	}
}
