/*
 * Parses the invite award reply: one result byte read into m_uResult; MsgToString returns the
 * class name.
 */
using Debug_Msg;

//gtc--获取邀请奖励

public class CMsg_GTC_GetInviteAwardRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_GetInviteAwardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetInviteAwardRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetInviteAwardRelt";
	}
}
