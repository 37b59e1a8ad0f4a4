/// <summary>
/// Outgoing request with ID 1004 whose body is one uint friend ID, matching the 4 bytes
/// GetBodyLength reports.
/// </summary>
public class CMsg_CTCH_GetPlayerTextReq : CTG_MessageBase
{
    public uint m_uFriendID;

    public CMsg_CTCH_GetPlayerTextReq() : base (1004)
	{
	} 

    public override int GetBodyLength()
	{
		return 4;
	} 

    public override void WriteMessageBody()
    {
        WriteData(m_uFriendID);
    }

    public override string MsgToString()
    {
        return "CMsg_CTCH_GetPlayerTextReq";
    }
}
