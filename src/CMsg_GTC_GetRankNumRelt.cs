/*
 * Parses the rank award reply: a uint award time, a byte count, then that many SRankInfo entries;
 * a count of 4 gives four entries read one after another.
 */
using System;
using Debug_Msg;

//gtc消息系统--领取排名奖励结果--3147

public class CMsg_GTC_GetRankNumRelt: GTC_MessageBase
{
	public uint m_unAwardTime;
	public byte m_ubCount;
	public SRankInfo[] m_SRankInfos;

	public CMsg_GTC_GetRankNumRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetRankNumRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_unAwardTime);
	ReadData(ref m_ubCount);
	m_SRankInfos=new SRankInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SRankInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetRankNumRelt";
	}
}
