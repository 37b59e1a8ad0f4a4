/*
 * Request with code 2218. Its whole 4-byte body is m_unCopyID as an unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_EquipDropListReq : CTG_MessageBase
{
	public uint m_unCopyID;
    public CMsg_CTG_EquipDropListReq() : base(2218)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unCopyID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EquipDropListReq";
	}
}
