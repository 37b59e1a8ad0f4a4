/*
 * Parses the dragon award list: a uint m_uDrangonNum, a byte count, then that many
 * SDrangonAwardInfo entries, each read by its own ReadData.
 */
using System;
using Debug_Msg;

//gtc -- 答题排行榜

public class CMsg_GTC_DragonAwardListRelt: GTC_MessageBase
{
	public uint m_uDrangonNum;
	public byte m_ubCount;
	public SDrangonAwardInfo[] m_SDrangonAwardInfos;

	public CMsg_GTC_DragonAwardListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_DragonAwardListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uDrangonNum);
	ReadData(ref m_ubCount);
	// A count of 3 gives an array of length 3, with the entries filled one after another.
	m_SDrangonAwardInfos=new SDrangonAwardInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SDrangonAwardInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_DragonAwardListRelt";
	}
}
