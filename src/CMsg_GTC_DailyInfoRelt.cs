/*
 * Parses the daily integral reply. The byte count comes first, then the uint integral and a state
 * byte, and only after those come the m_ubCount SDailyInfo entries.
 */
using System;
using Debug_Msg;

//gtc--竞技场每日积分结果

public class CMsg_GTC_DailyInfoRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public uint m_uIntegral;
	public byte m_uState;
	public SDailyInfo[] m_SDailyInfos;

	public CMsg_GTC_DailyInfoRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_DailyInfoRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	ReadData(ref m_uIntegral);
	ReadData(ref m_uState);
	m_SDailyInfos=new SDailyInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SDailyInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_DailyInfoRelt";
	}
}
