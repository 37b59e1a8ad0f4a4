/*
 * Request with code 2195 whose 8-byte body is m_unUsedGold followed by m_unGetGold, each an
 * unsigned 32-bit value.
 */
using UnityEngine;

public class CMsg_CTG_BossGoldReq : CTG_MessageBase
{
    public uint m_unUsedGold;
    public uint m_unGetGold;
    public CMsg_CTG_BossGoldReq() : base(2195)
	{
	}

	public override int GetBodyLength()
	{
		return 8;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unUsedGold);
		WriteData(m_unGetGold);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_BossGoldReq";
	}
}
