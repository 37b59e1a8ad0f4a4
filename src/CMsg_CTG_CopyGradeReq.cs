/*
 * Message with code 2124 with an empty body: the length is 0 and nothing is written.
 */
using UnityEngine;

public class CMsg_CTG_CopyGradeReq : CTG_MessageBase
{
    public CMsg_CTG_CopyGradeReq() : base(2124)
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
		return "CMsg_CTG_CopyGradeReq";
	}
}
