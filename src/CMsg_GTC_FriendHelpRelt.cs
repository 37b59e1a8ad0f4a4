/*
 * Parses the friend help reply: one result byte read into m_uResult; MsgToString returns the class
 * name.
 */
using Debug_Msg;

//gtc消息系统--好友助战结果--3161

public class CMsg_GTC_FriendHelpRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_FriendHelpRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_FriendHelpRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_FriendHelpRelt";
	}
}
