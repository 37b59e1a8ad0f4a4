/*
 * Request with code 2251. Its whole body is m_uDragonId, written as one 4-byte unsigned value.
 */
using UnityEngine;

public class CMsg_CTG_EnterDrangonLairReq : CTG_MessageBase
{
	public uint m_uDragonId;
    public CMsg_CTG_EnterDrangonLairReq() : base(2251)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uDragonId);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_EnterDrangonLairReq";
	}
}
