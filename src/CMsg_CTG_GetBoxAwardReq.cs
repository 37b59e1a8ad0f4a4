/*
 * Request with code 2123. Its whole 4-byte body is m_unBoxId as an unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_GetBoxAwardReq : CTG_MessageBase
{
	public uint m_unBoxId;
    public CMsg_CTG_GetBoxAwardReq() : base(2123)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unBoxId);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetBoxAwardReq";
	}
}
