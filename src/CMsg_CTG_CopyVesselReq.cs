/*
 * Request with code 2122. Its whole 4-byte body is m_unCurCopyId as an unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_CopyVesselReq : CTG_MessageBase
{
	public uint m_unCurCopyId;
		
    public CMsg_CTG_CopyVesselReq() : base(2122)
	{
	}
	
	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unCurCopyId);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_CopyVesselReq";
	}
}
