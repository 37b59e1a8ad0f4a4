/*
 * Parses the fashion upgrade reply: one result byte read into m_uResult; MsgToString returns the
 * class name.
 */
using Debug_Msg;

//gtc消息系统--时装升级--3271

public class CMsg_GTC_FashionUpRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_FashionUpRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_FashionUpRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_FashionUpRelt";
	}
}
