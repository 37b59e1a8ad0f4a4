/*
 * Parses a gift exchange reply whose whole body is one byte, stored in m_uState; MsgToString
 * returns the class name.
 */
using Debug_Msg;

//gtc消息系统--兑换礼品信息--3234

public class CMsg_GTC_ConvertGiftRelt: GTC_MessageBase
{
	public byte m_uState;

	public CMsg_GTC_ConvertGiftRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_ConvertGiftRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uState);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_ConvertGiftRelt";
	}
}
