/*
 * Request with code 2262. Its 4-byte body is the unsigned count unNum and nothing else.
 */
using UnityEngine;

public class CMsg_CTG_BuyDragonNumReq : CTG_MessageBase
{
	public uint unNum;
    public CMsg_CTG_BuyDragonNumReq() : base(2262)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(unNum);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_BuyDragonNumReq";
	}
}
