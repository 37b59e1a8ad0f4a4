/*
 * Parses the level info list: a byte count, then that many SLevelInfo entries, so the array has
 * exactly m_ubCount elements, from 0 to 255.
 */
using System;
using Debug_Msg;

//gtc消息系统--闯关信息表--3154

public class CMsg_GTC_EnterLevelRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SLevelInfo[] m_SLevelInfos;

	public CMsg_GTC_EnterLevelRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnterLevelRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SLevelInfos=new SLevelInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SLevelInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnterLevelRelt";
	}
}
