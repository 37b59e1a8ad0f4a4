/*
 * Request with code 2234. It writes m_uTaskID (4 bytes), then m_uCDKey in a fixed 30-byte slot,
 * for 34 body bytes.
 */
using UnityEngine;

public class CMsg_CTG_ConvertGiftReq : CTG_MessageBase
{
	public uint m_uTaskID;
	public string m_uCDKey;	// 30
    public CMsg_CTG_ConvertGiftReq() : base(2234)
	{
	}

	public override int GetBodyLength()
	{
		return 34;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uTaskID);
		WriteData(m_uCDKey,30);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_ConvertGiftReq";
	}
}
