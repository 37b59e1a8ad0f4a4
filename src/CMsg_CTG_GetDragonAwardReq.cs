/*
 * Request with code 2254. Its body is m_uDragonAwardId alone, written as one 4-byte unsigned
 * value.
 */
using UnityEngine;

public class CMsg_CTG_GetDragonAwardReq : CTG_MessageBase
{
	public uint m_uDragonAwardId;
    public CMsg_CTG_GetDragonAwardReq() : base(2254)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uDragonAwardId);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetDragonAwardReq";
	}
}
