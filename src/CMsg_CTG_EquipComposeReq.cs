/*
 * Request with code 2213. Its 8-byte body is m_unUID, then m_unNeedUID, two unsigned 32-bit values
 * in that order.
 */
using UnityEngine;

public class CMsg_CTG_EquipComposeReq : CTG_MessageBase
{
	public uint m_unUID; 			//装备UID
	public uint m_unNeedUID; 		//合成需求UID
    public CMsg_CTG_EquipComposeReq() : base(2213)
	{
	}

	public override int GetBodyLength()
	{
		return 8;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unUID);
		WriteData(m_unNeedUID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EquipComposeReq";
	}
}
