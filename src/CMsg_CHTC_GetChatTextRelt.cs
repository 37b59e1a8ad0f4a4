/// <summary>
/// Incoming message with ID 1008 that reads a numeric ID, then a string read with a length argument
/// of 100.
/// </summary>
public class CMsg_CHTC_GetChatTextRelt : GTC_MessageBase
{
    public uint m_HornID;
    public string m_szHorn;

    public CMsg_CHTC_GetChatTextRelt() : base(1008)
	{
	} 

    public override void ParseMessagBody()
	{
        ReadData(ref m_HornID);
        ReadData(ref m_szHorn,100);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CHTC_GetChatTextRelt";
	}
}
