/*
 * Parses an added equipment item: the whole body is one SEquipItem, read by the item's own
 * ReadData.
 */
using Debug_Msg;

//gtc消息系统--增加装备--3220

public class CMsg_GTC_EquipAddRelt: GTC_MessageBase
{
	public SEquipItem m_sEquip;

	public CMsg_GTC_EquipAddRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquipAddRelt){

	}
	public override void ParseMessagBody(){

	m_sEquip.ReadData(this);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquipAddRelt";
	}
}
