/*
 * Parses the delete-enemy reply: one result byte read into m_byResult; MsgToString returns the
 * class name.
 */
using Debug_Msg;

//gtc消息----删除抢劫目标 -- 3106

public class CMsg_GTC_DeleteEnemyRelt: GTC_MessageBase
{
	public byte m_byResult;

	public CMsg_GTC_DeleteEnemyRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_DeleteEnemyRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_byResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_DeleteEnemyRelt";
	}
}
