/*
 * Parses the box award reply: one result byte read into m_ubResult; MsgToString returns the class
 * name.
 */
using Debug_Msg;

//gtc--领取星级宝箱列表

public class CMsg_GTC_GetBoxAwardRelt: GTC_MessageBase
{
	public byte m_ubResult;

	public CMsg_GTC_GetBoxAwardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetBoxAwardRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetBoxAwardRelt";
	}
}
