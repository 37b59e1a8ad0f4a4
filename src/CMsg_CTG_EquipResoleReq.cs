/*
 * Request with code 2215. Its 4-byte body is m_uItemID as a single unsigned 32-bit value.
 */
using UnityEngine;

public class CMsg_CTG_EquipResoleReq : CTG_MessageBase
{
	public uint m_uItemID;
    public CMsg_CTG_EquipResoleReq() : base(2215)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uItemID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EquipResoleReq";
	}
}
