/*
 * Parses the chat server address reply: a ushort port, then the chat IP and a check string, read
 * with length arguments 90 and 9, in that order.
 */
using Debug_Msg;

//gtc消息系统--通知聊天系统地址--3009

public class CMsg_GTC_ChatServerAddressRelt: GTC_MessageBase
{
	public ushort port;
	public string strChatIP;
	public string strCheckString;

	public CMsg_GTC_ChatServerAddressRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_ChatServerAddressRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref port);
	ReadData(ref strChatIP,90);
	ReadData(ref strCheckString,9);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_ChatServerAddressRelt";
	}
}
