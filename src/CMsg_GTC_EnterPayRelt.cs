/*
 * Parses the pay info list: a byte count, then that many SPayInfo entries, so the array has
 * exactly m_ubCount elements, 0 to 255.
 */
using System;
using Debug_Msg;

//gtc消息系统--充值信息表--3155

public class CMsg_GTC_EnterPayRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SPayInfo[] m_SPayInfos;

	public CMsg_GTC_EnterPayRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnterPayRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SPayInfos=new SPayInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SPayInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnterPayRelt";
	}
}
