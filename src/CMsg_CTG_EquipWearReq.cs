/*
 * Request with code 2216. It writes the byte m_uDoType, the uint m_uEquipID and the byte
 * m_uEquipIndex with no padding, so the body is 1 + 4 + 1 = 6 bytes.
 */
using UnityEngine;

public class CMsg_CTG_EquipWearReq : CTG_MessageBase
{
	public byte m_uDoType;
	public uint m_uEquipID;		//穿的装备ID
	public byte m_uEquipIndex;	//穿的装备位置
    public CMsg_CTG_EquipWearReq() : base(2216)
	{
	}

	public override int GetBodyLength()
	{
		return 6;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uDoType);
		WriteData(m_uEquipID);
		WriteData(m_uEquipIndex);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EquipWearReq";
	}
}
