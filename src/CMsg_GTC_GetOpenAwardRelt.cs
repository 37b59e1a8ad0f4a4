/*
 * Parses the open award reply: one state byte read into m_uState; MsgToString returns the class
 * name.
 */
using Debug_Msg;

//gtc消息系统--领取开服奖励结果--3233

public class CMsg_GTC_GetOpenAwardRelt: GTC_MessageBase
{
	public byte m_uState;

	public CMsg_GTC_GetOpenAwardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetOpenAwardRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uState);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetOpenAwardRelt";
	}
}
