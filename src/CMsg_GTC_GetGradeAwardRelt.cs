/*
 * Parses the clear award reply: two fixed blocks with no count, 3 SAwardInfo awards then 10
 * SAwardInfo equips, 13 entries in all, read in that order.
 */
using System;
using Debug_Msg;

//gtc--获取通关奖励

public class CMsg_GTC_GetGradeAwardRelt: GTC_MessageBase
{
	public SAwardInfo[] m_unAwards;
	public SAwardInfo[] m_unEquips;

	public CMsg_GTC_GetGradeAwardRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetGradeAwardRelt){

	}
	public override void ParseMessagBody(){

	m_unAwards=new SAwardInfo[3];
	for(UInt32 i=0;i<3;i++){
	m_unAwards[i].ReadData(this);
	}
	m_unEquips=new SAwardInfo[10];
	for(UInt32 i=0;i<10;i++){
	m_unEquips[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetGradeAwardRelt";
	}
}
