/*
 * Parses the mail list: a byte count, then that many SMessageInfo entries read in order, so the
 * array has exactly m_ubCount elements, from 0 to 255.
 */
using System;
using Debug_Msg;

//gtc消息系统--邮件列表--3160

public class CMsg_GTC_MsgEventlistRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SMessageInfo[] m_SMessageInfos;

	public CMsg_GTC_MsgEventlistRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_MsgEventlistRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SMessageInfos=new SMessageInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SMessageInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_MsgEventlistRelt";
	}
}
