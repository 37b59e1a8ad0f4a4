/*
 * Parses the give-gift reply: one result byte read into m_byResult; MsgToString returns the class
 * name.
 */
using Debug_Msg;

//gtc消息--赠送体力跟铜钱 -- 3108

public class CMsg_GTC_GiveGiftRelt: GTC_MessageBase
{
	public byte m_byResult;

	public CMsg_GTC_GiveGiftRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GiveGiftRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_byResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GiveGiftRelt";
	}
}
