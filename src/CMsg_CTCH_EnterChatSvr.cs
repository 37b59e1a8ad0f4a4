 
/// <summary>
/// Outgoing message with ID 1002 that writes a 4-byte role ID and three strings at widths 48, 32
/// and 9. These add up to 4 + 48 + 32 + 9 = 93, the value GetBodyLength returns.
/// </summary>
public class CMsg_CTCH_EnterChatSvr : CTG_MessageBase
{
    public uint m_dwRoleID;
    public string m_szUserName;
    public string m_szRoleName;
    public string m_strCheckString;

    public CMsg_CTCH_EnterChatSvr() : base(1002)
	{
	} 


    public override int GetBodyLength()
	{
		return 93;
	} 

    public override void WriteMessageBody()
    {
        WriteData(m_dwRoleID);
        WriteData(m_szUserName,48);
        WriteData(m_szRoleName, 32);
        WriteData(m_strCheckString,9);
    }

    public override string MsgToString()
    {
        return "CMsg_CTCH_EnterChatSvr";
    }
}
