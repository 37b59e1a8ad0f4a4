/*
 * Request with code 2104. Its 4-byte body is m_unUid, laid out like CMsg_CTG_DeleteEnemyReq.
 */
using UnityEngine;

public class CMsg_CTG_DeleteFriendReq : CTG_MessageBase
{
	public uint m_unUid;
    public CMsg_CTG_DeleteFriendReq() : base(2104)
	{
	}

	public override int GetBodyLength()
	{
		return 4;
	}
	
	public override void WriteMessageBody()
	{
		WriteData(m_unUid);
	}
	
	public override string MsgToString()
	{
		return "CMsg_CTG_DeleteFriendReq";
	}
}
