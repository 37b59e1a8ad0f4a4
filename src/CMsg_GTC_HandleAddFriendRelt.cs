/*
 * Parses the handle-add-friend reply: one result byte read into m_byResult; MsgToString returns
 * the class name.
 */
using Debug_Msg;

//gtc消息---处理加好友 -- 3109

public class CMsg_GTC_HandleAddFriendRelt: GTC_MessageBase
{
	public byte m_byResult;

	public CMsg_GTC_HandleAddFriendRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_HandleAddFriendRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_byResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_HandleAddFriendRelt";
	}
}
