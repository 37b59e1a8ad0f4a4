/*
 * Request with code 2255. Its body is the single byte m_uType, so the body length is 1.
 */
using UnityEngine;

public class CMsg_CTG_EnterReq : CTG_MessageBase
{
	public byte m_uType;
    public CMsg_CTG_EnterReq() : base(2255)
	{
	}

	public override int GetBodyLength()
	{
		return 1;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uType);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EnterReq";
	}
}
