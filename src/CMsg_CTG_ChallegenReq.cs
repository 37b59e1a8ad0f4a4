/*
 * Request with code 2142. Its only content is m_unRoleId, written as a 4-byte unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_ChallegenReq : CTG_MessageBase
{
	public uint m_unRoleId;
    public CMsg_CTG_ChallegenReq() : base(2142)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unRoleId);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_ChallegenReq";
	}
}
