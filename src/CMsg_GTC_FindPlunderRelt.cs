/*
 * Parses the find-plunder-target reply: the whole body is one SPlunderPlayerInfo, filled in place
 * by its own ReadData.
 */
using Debug_Msg;

//gtc消息----发现抢劫目标 -- 3136

public class CMsg_GTC_FindPlunderRelt: GTC_MessageBase
{
	public SPlunderPlayerInfo m_sPlayer;

	public CMsg_GTC_FindPlunderRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_FindPlunderRelt){

	}
	public override void ParseMessagBody(){

	m_sPlayer.ReadData(this);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_FindPlunderRelt";
	}
}
