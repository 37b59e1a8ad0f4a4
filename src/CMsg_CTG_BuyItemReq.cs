/*
 * Request with code 2150. Its 8-byte body is m_unItemID then m_unItemNum, two unsigned 32-bit
 * values in that order.
 */
using UnityEngine;

public class CMsg_CTG_BuyItemReq : CTG_MessageBase
{
	public uint m_unItemID;
	public uint m_unItemNum;
	
    public CMsg_CTG_BuyItemReq() : base(2150)
	{
	}

	public override int GetBodyLength()
	{
		return 8;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unItemID);
		WriteData(m_unItemNum);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_BuyItemReq";
	}
}
