/*
 * Request with code 2321. Its whole body is the invite code in a fixed 15-byte slot, which is why
 * GetBodyLength returns 15.
 */
using UnityEngine;

public class CMsg_CTG_ActivateInviteCodeReq : CTG_MessageBase
{
	public string m_uInviteCode;	// 15
	public CMsg_CTG_ActivateInviteCodeReq() : base(2321)
	{
	}

	public override int GetBodyLength()
	{
		return 15;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uInviteCode,15);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_ActivateInviteCodeReq";
	}
}
