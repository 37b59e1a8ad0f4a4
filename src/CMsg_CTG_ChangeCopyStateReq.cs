/*
 * Request with code 2127. Its whole body is the single byte m_uCopyState, so the body length is 1.
 */
using UnityEngine;

public class CMsg_CTG_ChangeCopyStateReq : CTG_MessageBase
{
	public byte m_uCopyState;
    public CMsg_CTG_ChangeCopyStateReq() : base(2127)
	{
	}

	public override int GetBodyLength()
	{
		return 1;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uCopyState);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_ChangeCopyStateReq";
	}
}
