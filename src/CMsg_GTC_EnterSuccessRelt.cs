/*
 * Parses the achievement list: a byte count, then that many SSuccessInfo entries read in order, so
 * the array has exactly m_ubCount elements, from 0 to 255.
 */
using System;
using Debug_Msg;

//gtc消息系统--成就列表--3156

public class CMsg_GTC_EnterSuccessRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SSuccessInfo[] m_SSuccessInfos;

	public CMsg_GTC_EnterSuccessRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnterSuccessRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SSuccessInfos=new SSuccessInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SSuccessInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnterSuccessRelt";
	}
}
