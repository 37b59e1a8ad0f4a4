/*
 * Request with code 2233. Its whole 4-byte body is m_uTaskID as an unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_GetOpenAwardReq : CTG_MessageBase
{
	public uint m_uTaskID;
    public CMsg_CTG_GetOpenAwardReq() : base(2233)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uTaskID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetOpenAwardReq";
	}
}
