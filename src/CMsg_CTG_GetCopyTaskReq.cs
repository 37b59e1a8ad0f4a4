/*
 * Request with code 2126. Its whole 4-byte body is m_uCopyID as an unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_GetCopyTaskReq : CTG_MessageBase
{
	public uint m_uCopyID;
    public CMsg_CTG_GetCopyTaskReq() : base(2126)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uCopyID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetCopyTaskReq";
	}
}
