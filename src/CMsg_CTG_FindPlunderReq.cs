/*
 * Request with code 2136. It writes the byte m_uType, then m_szRoleName in a 32-byte slot, for 1 +
 * 32 = 33 bytes.
 */
using UnityEngine;

public class CMsg_CTG_FindPlunderReq : CTG_MessageBase
{
	public byte m_uType;
	public string m_szRoleName;	// 32
    public CMsg_CTG_FindPlunderReq() : base(2136)
	{
	}

	public override int GetBodyLength()
	{
		return 33;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uType);
		WriteData(m_szRoleName,32);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_FindPlunderReq";
	}
}
