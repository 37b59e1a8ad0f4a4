/*
 * Parses the mail dispose reply: one result byte read into m_uResult; MsgToString returns the
 * class name.
 */
using Debug_Msg;

//gtc消息系统--邮件处理结果--3163

public class CMsg_GTC_MsgDisposeRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_MsgDisposeRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_MsgDisposeRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_MsgDisposeRelt";
	}
}
