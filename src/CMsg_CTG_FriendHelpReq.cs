/*
 * Request with code 2161. It writes three unsigned 32-bit values in order (m_unMsgID, m_unRoleID,
 * m_unRoleID1), for 12 body bytes.
 */
using UnityEngine;

public class CMsg_CTG_FriendHelpReq : CTG_MessageBase
{
	public uint m_unMsgID;
	public uint m_unRoleID;
	public uint m_unRoleID1;
    public CMsg_CTG_FriendHelpReq() : base(2161)
	{
	}

	public override int GetBodyLength()
	{
		return 12;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unMsgID);
		WriteData(m_unRoleID);
		WriteData(m_unRoleID1);
		
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_FriendHelpReq";
	}
}
