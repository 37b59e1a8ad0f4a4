/*
 * Parses a notice carrying one uint role id; the constructor registers
 * Msg_GTC_NoRecuriteTimesRelt, whose name differs from this class.
 */
using Debug_Msg;

//gtc消息系统---没有赠送体力跟铜钱的好友--3110

public class CMsg_GTC_NoRecuriteTimes: GTC_MessageBase
{
	public uint m_unRoleId;

	public CMsg_GTC_NoRecuriteTimes()
		: base((ushort)UDPCommand_MSG.Msg_GTC_NoRecuriteTimesRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_unRoleId);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_NoRecuriteTimes";
	}
}
