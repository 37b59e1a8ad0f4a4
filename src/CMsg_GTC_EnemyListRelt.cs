/*
 * Parses the enemy list: a byte count, then a fixed block of SEnemyInfo entries.
 */
using System;
using Debug_Msg;

//gtc消息----召唤列表 -- 3101

public class CMsg_GTC_EnemyListRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SEnemyInfo[] m_stEnemyList;

	public CMsg_GTC_EnemyListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnemyListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	// All 30 slots are read whatever the count is, so entries past m_ubCount are still taken from
	// the body.
	m_stEnemyList=new SEnemyInfo[30];
	for(UInt32 i=0;i<30;i++){
	m_stEnemyList[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnemyListRelt";
	}
}
