/*
 * Parses the award claim reply: a type byte, then a result byte, read in that order.
 */
using Debug_Msg;

//gtc消息系统--领取列表奖励--3152

public class CMsg_GTC_GetAwardRelt: GTC_MessageBase
{
	public byte m_uType;
	public byte m_uResult;

	public CMsg_GTC_GetAwardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetAwardRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uType);
	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetAwardRelt";
	}
}
