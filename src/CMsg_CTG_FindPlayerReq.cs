/*
 * Request with code 2105. Its whole body is m_szRoleName in a fixed 32-byte slot, which is why the
 * length is 32.
 */
using UnityEngine;

public class CMsg_CTG_FindPlayerReq : CTG_MessageBase
{
	public string m_szRoleName;	// 32
    public CMsg_CTG_FindPlayerReq() : base(2105)
	{
	}

	public override int GetBodyLength()
	{
		return 32;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_szRoleName,32);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_FindPlayerReq";
	}
}
