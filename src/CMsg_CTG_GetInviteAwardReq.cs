/*
 * Request with code 2322. Its body is m_unInviteAwardID alone, written as one 4-byte unsigned
 * value.
 */
using UnityEngine;

public class CMsg_CTG_GetInviteAwardReq : CTG_MessageBase
{
	public uint m_unInviteAwardID;
    public CMsg_CTG_GetInviteAwardReq() : base(2322)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unInviteAwardID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_GetInviteAwardReq";
	}
}
