/*
 * Parses the resolve reply: one result byte read into m_uResult; MsgToString returns the class
 * name.
 */
using Debug_Msg;

//gtc消息系统--装备分解--3215

public class CMsg_GTC_EquipResoleRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_EquipResoleRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquipResoleRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquipResoleRelt";
	}
}
