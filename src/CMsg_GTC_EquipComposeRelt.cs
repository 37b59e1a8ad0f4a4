/*
 * Parses the compose reply: the SEquipItem comes first, read by its own ReadData, and the result
 * byte follows it.
 */
using Debug_Msg;

//gtc消息系统--装备合成--3213

public class CMsg_GTC_EquipComposeRelt: GTC_MessageBase
{
	public SEquipItem m_sEquip;
	public byte m_uResult;

	public CMsg_GTC_EquipComposeRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquipComposeRelt){

	}
	public override void ParseMessagBody(){

	m_sEquip.ReadData(this);
	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquipComposeRelt";
	}
}
