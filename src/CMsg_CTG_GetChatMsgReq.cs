/*
 * Request with code 2168. Its 4-byte body is m_unMsgID as a single unsigned 32-bit value.
 */
using UnityEngine;

public class CMsg_CTG_GetChatMsgReq : CTG_MessageBase
{
	public uint m_unMsgID;
    public CMsg_CTG_GetChatMsgReq() : base(2168)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unMsgID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetChatMsgReq";
	}
}
