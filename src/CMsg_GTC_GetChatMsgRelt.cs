/*
 * Parses a chat message: a uint message id, then TalkMsg read with a length argument of 100.
 */
using Debug_Msg;

//gtc--接收服务器聊天消息邮件

public class CMsg_GTC_GetChatMsgRelt: GTC_MessageBase
{
	public uint m_unMsgID;
	public string TalkMsg;

	public CMsg_GTC_GetChatMsgRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetChatMsgRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_unMsgID);
	ReadData(ref TalkMsg,100);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetChatMsgRelt";
	}
}
