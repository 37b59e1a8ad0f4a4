/*
 * Parses the plunder enemy list: a byte count followed by that many SPlunderPlayerInfo entries, so
 * the array length equals m_ubCount, from 0 up to 255.
 */
using System;
using Debug_Msg;

//gtc消息----仇敌列表 -- 3137

public class CMsg_GTC_EnemyPlunderRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SPlunderPlayerInfo[] m_SPlunderPlayerInfos;

	public CMsg_GTC_EnemyPlunderRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnemyPlunderRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SPlunderPlayerInfos=new SPlunderPlayerInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SPlunderPlayerInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnemyPlunderRelt";
	}
}
