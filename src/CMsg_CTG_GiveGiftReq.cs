/*
 * Request with code 2108. Its whole 4-byte body is m_unUId as an unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_GiveGiftReq : CTG_MessageBase
{
	public uint m_unUId;
    public CMsg_CTG_GiveGiftReq() : base(2108)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unUId);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GiveGiftReq";
	}
}
