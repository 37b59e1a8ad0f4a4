/*
 * Parses the month card reply: a days byte, a uint times value, then a state byte, read in that
 * order.
 */
using Debug_Msg;

//gtc消息系统--月卡信息--3331

public class CMsg_GTC_MonthCardRelt: GTC_MessageBase
{
	public byte m_tDays;
	public uint m_tTimes;
	public byte m_uState;

	public CMsg_GTC_MonthCardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_MonthCardRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_tDays);
	ReadData(ref m_tTimes);
	ReadData(ref m_uState);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_MonthCardRelt";
	}
}
