/// <summary>
/// Outgoing message with ID 1001 that writes a 4-byte friend ID and content at width 100. Together
/// these make the 104 bytes reported as its body length.
/// </summary>
public class CMsg_CTCH_PrivateChat : CTG_MessageBase
{
    public uint m_unFriendID;
    public string m_szContent;

    public CMsg_CTCH_PrivateChat() : base (1001)
	{
	} 

    public override int GetBodyLength()
	{
		return 104;
	} 

    public override void WriteMessageBody()
    {
        WriteData(m_unFriendID);
        WriteData(m_szContent, 100);
    }

    public override string MsgToString()
    {
        return "CMsg_CTCH_PrivateChat";
    }
}
