/*
 * Parses the coliseum entry list: a byte count followed by that many SColiseumPlayerInfo entries,
 * each filled in order by its ReadData; a count of 0 gives an empty array.
 */
using System;
using Debug_Msg;

//gtc--鏖战竞技场列表

public class CMsg_GTC_EnterColiseumRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SColiseumPlayerInfo[] m_SColiseumPlayerInfos;

	public CMsg_GTC_EnterColiseumRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnterColiseumRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	m_SColiseumPlayerInfos=new SColiseumPlayerInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SColiseumPlayerInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnterColiseumRelt";
	}
}
