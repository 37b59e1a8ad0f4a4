/// <summary>
/// Incoming message with ID 1005 that reads a role ID, a chat type, a length byte, then content
/// read using that length. The length must therefore precede the content.
/// </summary>
public class CMsg_CHTC_TransChat : GTC_MessageBase
{
    public uint m_dwRoleGUID;
    public byte m_ChatType;
    public byte m_nChatLen;
    public string m_szContent;

    public CMsg_CHTC_TransChat() : base(1005)
	{
	} 



    public override void ParseMessagBody()
	{
        ReadData(ref m_dwRoleGUID);
        ReadData(ref m_ChatType);
        ReadData(ref m_nChatLen);
        ReadData(ref m_szContent, m_nChatLen);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CHTC_TransChat";
	}
}
