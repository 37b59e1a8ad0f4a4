/*
 * Request with code 2164. It writes the message ID, the role name in a 32-byte slot, then the
 * type, for 4 + 32 + 4 = 40 body bytes.
 */
using UnityEngine;

public class CMsg_CTG_AgreeHelpReq : CTG_MessageBase
{
	public uint m_unMsgID;
	public string m_szRoleName;	// 32
	public uint m_unType;
    public CMsg_CTG_AgreeHelpReq() : base(2164)
	{
	}

	public override int GetBodyLength()
	{
		return 40;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unMsgID);
		WriteData(m_szRoleName,32);
		WriteData(m_unType);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_AgreeHelpReq";
	}
}
