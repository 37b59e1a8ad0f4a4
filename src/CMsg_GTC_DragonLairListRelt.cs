/*
 * Parses the lair list: an enter-times byte, a uint times, a uint m_uDrangonNum, a byte count,
 * then that many SDrangonLairInfo entries, each read by its own ReadData.
 */
using System;
using Debug_Msg;

//gtc -- 巢穴列表

public class CMsg_GTC_DragonLairListRelt: GTC_MessageBase
{
	public byte m_uEnterTimes;
	public uint m_uTimes;
	public uint m_uDrangonNum;
	public byte m_ubCount;
	public SDrangonLairInfo[] m_SDrangonLairInfos;

	public CMsg_GTC_DragonLairListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_DragonLairListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uEnterTimes);
	ReadData(ref m_uTimes);
	ReadData(ref m_uDrangonNum);
	ReadData(ref m_ubCount);
	// A count of 0 leaves an empty array and reads no entries.
	m_SDrangonLairInfos=new SDrangonLairInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SDrangonLairInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_DragonLairListRelt";
	}
}
