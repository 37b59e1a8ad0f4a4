/// <summary>
/// Incoming message with ID 1010 whose whole body is a single result byte.
/// </summary>
public class CMsg_CHTC_PrivateChatRelt : GTC_MessageBase
{
    public byte m_nResult;

    public CMsg_CHTC_PrivateChatRelt() : base(1010)
	{
	} 


    public override void ParseMessagBody()
	{
        ReadData(ref m_nResult);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CHTC_PrivateChatRelt";
	}
}
