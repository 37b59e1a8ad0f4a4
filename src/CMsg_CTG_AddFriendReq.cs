/*
 * Request with code 2103. Its 4-byte body is just m_unRoleID, written as one unsigned 32-bit
 * value.
 */
using UnityEngine;

public class CMsg_CTG_AddFriendReq : CTG_MessageBase
{
	public uint m_unRoleID;
    public CMsg_CTG_AddFriendReq() : base(2103)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unRoleID);
		
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_AddFriendReq";
	}
}
