/*
 * Request with code 2125. Its 4-byte body is m_unCopyId as a single unsigned 32-bit value.
 */
using UnityEngine;

public class CMsg_CTG_GetGradeAwardReq : CTG_MessageBase
{
	public uint m_unCopyId;
    public CMsg_CTG_GetGradeAwardReq() : base(2125)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unCopyId);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetGradeAwardReq";
	}
}
