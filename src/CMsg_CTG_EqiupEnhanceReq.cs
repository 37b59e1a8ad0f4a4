/*
 * Request with code 2212. Its 4-byte body is the equipment UID m_unUID as an unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_EqiupEnhanceReq : CTG_MessageBase
{
	public uint m_unUID; 			//装备UID
    public CMsg_CTG_EqiupEnhanceReq() : base(2212)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unUID);
		
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EqiupEnhanceReq";
	}
}
