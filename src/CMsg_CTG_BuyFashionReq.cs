/*
 * Request with code 2272. Its whole 4-byte body is m_unFashionID as an unsigned 32-bit value.
 */
using UnityEngine;

public class CMsg_CTG_BuyFashionReq : CTG_MessageBase
{
	public uint m_unFashionID;
    public CMsg_CTG_BuyFashionReq() : base(2272)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unFashionID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_BuyFashionReq";
	}
}
