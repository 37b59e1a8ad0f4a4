/*
 * Parses the task award reply: one state byte read into m_uState; MsgToString returns the class
 * name.
 */
using Debug_Msg;

//gtc消息系统--领取成就结果--3231

public class CMsg_GTC_GetTaskAwardRelt: GTC_MessageBase
{
	public byte m_uState;

	public CMsg_GTC_GetTaskAwardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetTaskAwardRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uState);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetTaskAwardRelt";
	}
}
