/*
 * Request with code 2152. It writes the 4-byte m_unID, then the byte m_uType, so the body is 5
 * bytes.
 */
using UnityEngine;

public class CMsg_CTG_GetAwardReq : CTG_MessageBase
{
	public uint m_unID;
	public byte m_uType;
	
    public CMsg_CTG_GetAwardReq() : base(2152)
	{
	}

	public override int GetBodyLength()
	{
		return 5;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unID);
		WriteData(m_uType);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetAwardReq";
	}
}
