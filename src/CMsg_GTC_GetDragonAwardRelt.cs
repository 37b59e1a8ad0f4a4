using Debug_Msg;

//gtc -- 获得答题奖励

public class CMsg_GTC_GetDragonAwardRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_GetDragonAwardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetDragonAwardRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetDragonAwardRelt";
	}
}
