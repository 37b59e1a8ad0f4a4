/*
 * Parses a leader notice: one state byte read into m_uState; MsgToString returns the class name.
 */
using Debug_Msg;

//gtc消息系统--有新等级的主将--3157

public class CMsg_GTC_NoticeLeaderRelt: GTC_MessageBase
{
	public byte m_uState;

	public CMsg_GTC_NoticeLeaderRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_NoticeLeaderRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uState);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_NoticeLeaderRelt";
	}
}
