/*
 * Parses the drop list: a byte count, then three fixed blocks of 10 entries each, SItemInfo,
 * SEquipItem and SPetInfo, in that order.
 */
using System;
using Debug_Msg;

//gtc消息系统--掉落列表--3218

public class CMsg_GTC_EquipDropListRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SItemInfo[] m_unItemIDs;
	public SEquipItem[] m_sEquipDropLists;
	public SPetInfo[] m_sPetLists;

	public CMsg_GTC_EquipDropListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquipDropListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	// Each block reads all 10 entries whatever m_ubCount says, so 30 entries are taken from the
	// body in total.
	m_unItemIDs=new SItemInfo[10];
	for(UInt32 i=0;i<10;i++){
	m_unItemIDs[i].ReadData(this);
	}
	m_sEquipDropLists=new SEquipItem[10];
	for(UInt32 i=0;i<10;i++){
	m_sEquipDropLists[i].ReadData(this);
	}
	m_sPetLists=new SPetInfo[10];
	for(UInt32 i=0;i<10;i++){
	m_sPetLists[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquipDropListRelt";
	}
}
