/*
 * Parses the equipment bag list: a byte count, then that many SEquipItem entries read in order;
 * the array length equals m_ubCount, so there are at most 255 items.
 */
using System;
using Debug_Msg;

//gtc消息系统--装备背包列表--3211

public class CMsg_GTC_EquipBagListRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SEquipItem[] m_SEquipItems;

	public CMsg_GTC_EquipBagListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquipBagListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SEquipItems=new SEquipItem[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SEquipItems[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquipBagListRelt";
	}
}
