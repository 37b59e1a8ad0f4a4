/*
 * Parses the find-player reply: the whole body is one SBriefInfoToAdd, read by its own ReadData
 * into m_result.
 */
using Debug_Msg;

//gtc消息----增加好友反馈 -- 3105

public class CMsg_GTC_FindPlayerRelt: GTC_MessageBase
{
	public SBriefInfoToAdd m_result;

	public CMsg_GTC_FindPlayerRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_FindPlayerRelt){

	}
	public override void ParseMessagBody(){

	m_result.ReadData(this);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_FindPlayerRelt";
	}
}
