/*
 * Message with code 2153 with an empty body: the length is 0 and nothing is written.
 */
using UnityEngine;

public class CMsg_CTG_EnterLoginReq : CTG_MessageBase
{
    public CMsg_CTG_EnterLoginReq() : base(2153)
	{
	}

	public override int GetBodyLength()
	{
		return 0;
	}
	
	public override void WriteMessageBody()
	{
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EnterLoginReq";
	}
}
