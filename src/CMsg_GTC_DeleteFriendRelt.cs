/*
 * Parses the delete-friend reply: one result byte read into m_byResult; MsgToString returns the
 * class name.
 */
using Debug_Msg;

//gtc消息----删除好友 -- 3104

public class CMsg_GTC_DeleteFriendRelt: GTC_MessageBase
{
	public byte m_byResult;

	public CMsg_GTC_DeleteFriendRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_DeleteFriendRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_byResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_DeleteFriendRelt";
	}
}
