/*
 * Request with code 2219. Its 2-byte body is m_uEquipType then m_uType, one byte each, in that
 * order.
 */
using UnityEngine;

public class CMsg_CTG_EquipFastResoleReq : CTG_MessageBase
{
	public byte m_uEquipType;
	public byte m_uType; 
    public CMsg_CTG_EquipFastResoleReq() : base(2219)
	{
	}

	public override int GetBodyLength()
	{
		return 2;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uEquipType);
		WriteData(m_uType);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EquipFastResoleReq";
	}
}
