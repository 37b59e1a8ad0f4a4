/*
 * Parses an integral exchange reply: the body is a single byte stored in m_uResult, and
 * MsgToString returns the class name.
 */
using Debug_Msg;

//gtc消息系统--兑换积分结果--3143

public class CMsg_GTC_ConvertIntegralRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_ConvertIntegralRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_ConvertIntegralRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_ConvertIntegralRelt";
	}
}
