/*
 * Parses the fashion list: a byte count, then that many SFashionInfo entries read in order, so the
 * array has exactly m_ubCount elements, from 0 to 255.
 */
using System;
using Debug_Msg;

//gtc消息系统--时装列表--3270

public class CMsg_GTC_FashionListRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SFashionInfo[] m_SFashionInfos;

	public CMsg_GTC_FashionListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_FashionListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SFashionInfos=new SFashionInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SFashionInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_FashionListRelt";
	}
}
