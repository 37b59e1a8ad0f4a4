/*
 * Request with code 2143. Its 4-byte body is m_unItemID as an unsigned 32-bit value.
 */
using UnityEngine;

public class CMsg_CTG_ConvertIntegralReq : CTG_MessageBase
{
	public uint m_unItemID;
    public CMsg_CTG_ConvertIntegralReq() : base(2143)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unItemID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_ConvertIntegralReq";
	}
}
