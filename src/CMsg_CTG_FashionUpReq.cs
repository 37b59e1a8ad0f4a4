/*
 * Request with code 2271. It writes the byte m_uDoType, then the 4-byte m_unFashionID, for 5 body
 * bytes.
 */
using UnityEngine;

public class CMsg_CTG_FashionUpReq : CTG_MessageBase
{
	public byte m_uDoType;
	public uint m_unFashionID; 		//装备ID
    public CMsg_CTG_FashionUpReq() : base(2271)
	{
	}

	public override int GetBodyLength()
	{
		return 5;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_uDoType);
		WriteData(m_unFashionID);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_FashionUpReq";
	}
}
