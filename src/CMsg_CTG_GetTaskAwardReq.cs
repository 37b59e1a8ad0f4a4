/*
 * Request with code 2231. Its 4-byte body is m_uIntegral as a single unsigned 32-bit value.
 */
using UnityEngine;

public class CMsg_CTG_GetTaskAwardReq : CTG_MessageBase
{
	public uint m_uIntegral;
    public CMsg_CTG_GetTaskAwardReq() : base(2231)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uIntegral);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetTaskAwardReq";
	}
}
