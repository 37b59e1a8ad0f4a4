/*
 * Parses the copy task award reply: a task id byte, then SAwardInfo entries; there is no count in
 * the body, so exactly three are always read.
 */
using System;
using Debug_Msg;

//gtc--领取关卡任务奖励

public class CMsg_GTC_GetCopyTaskRelt: GTC_MessageBase
{
	public byte m_sTaskID;
	public SAwardInfo[] m_unAwards;

	public CMsg_GTC_GetCopyTaskRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetCopyTaskRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_sTaskID);
	m_unAwards=new SAwardInfo[3];
	for(UInt32 i=0;i<3;i++){
	m_unAwards[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetCopyTaskRelt";
	}
}
