/*
 * Parses the wish number reply: the body is a single byte read into m_uWishNum.
 */
using Debug_Msg;

//gtc消息系统--锻造祝福值--3217

public class CMsg_GTC_EqiupWishNumRelt: GTC_MessageBase
{
	public byte m_uWishNum;

	public CMsg_GTC_EqiupWishNumRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EqiupWishNumRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uWishNum);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EqiupWishNumRelt";
	}
}
