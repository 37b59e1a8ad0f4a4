/*
 * Parses the worn equipment list: there is no count in the body, so exactly three SEquipItem
 * entries are always read in order.
 */
using System;
using Debug_Msg;

//gtc消息系统--穿戴装备列表--3210

public class CMsg_GTC_EquiplistRelt: GTC_MessageBase
{
	public SEquipItem[] m_sEquips;

	public CMsg_GTC_EquiplistRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquiplistRelt){

	}
	public override void ParseMessagBody(){

	m_sEquips=new SEquipItem[3];
	for(UInt32 i=0;i<3;i++){
	m_sEquips[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquiplistRelt";
	}
}
