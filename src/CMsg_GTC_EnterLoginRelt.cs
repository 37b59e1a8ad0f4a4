/*
 * Parses the login info list: a byte count, then that many SLoginInfo entries, so the array has
 * exactly m_ubCount elements, from 0 to 255.
 */
using System;
using Debug_Msg;

//gtc消息系统--登陆信息表--3153

public class CMsg_GTC_EnterLoginRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SLoginInfo[] m_SLoginInfos;

	public CMsg_GTC_EnterLoginRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnterLoginRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SLoginInfos=new SLoginInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SLoginInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnterLoginRelt";
	}
}
