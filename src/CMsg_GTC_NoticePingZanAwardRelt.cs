/*
 * Parses a recommendation award notice: one type byte read into m_uType; MsgToString returns the
 * class name.
 */
using Debug_Msg;

//gtc消息系统--推荐获得推荐奖励--3313

public class CMsg_GTC_NoticePingZanAwardRelt: GTC_MessageBase
{
	public byte m_uType;

	public CMsg_GTC_NoticePingZanAwardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_NoticePingZanAwardRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uType);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_NoticePingZanAwardRelt";
	}
}
