/*
 * Outgoing request with ID 1003 that has an empty body, so GetBodyLength returns 0 and
 * WriteMessageBody writes nothing.
 */
using UnityEngine;

public class CMsg_CTCH_GetChatTextReq : CTG_MessageBase
{
    public CMsg_CTCH_GetChatTextReq() : base (1003)
	{
	} 

    public override int GetBodyLength()
	{
		return 0;
	} 

    public override void WriteMessageBody()
    {
    }

    public override string MsgToString()
    {
        return "CMsg_CTCH_GetChatTextReq";
    }
}
