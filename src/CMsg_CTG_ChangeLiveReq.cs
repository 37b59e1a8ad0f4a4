/*
 * Request with code 2072. The body is just the one-byte m_unType, giving a length of 1.
 */
using UnityEngine;

public class CMsg_CTG_ChangeLiveReq : CTG_MessageBase
{
	public byte m_unType;
    public CMsg_CTG_ChangeLiveReq() : base(2072)
	{
	}

	public override int GetBodyLength()
	{
		return 1;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unType);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_ChangeLiveReq";
	}
}
