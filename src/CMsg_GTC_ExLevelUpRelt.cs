/*
 * Parses the level-up reply: one result byte read into m_uResult; MsgToString returns the class
 * name.
 */
using Debug_Msg;

//gtc消息系统--主队提升结果--3071

public class CMsg_GTC_ExLevelUpRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_ExLevelUpRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_ExLevelUpRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_ExLevelUpRelt";
	}
}
