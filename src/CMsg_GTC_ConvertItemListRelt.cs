/*
 * Parses the exchange item list reply: a uint refresh time, a byte count, then that many
 * SColiseumItemInfo entries, each filled by its own ReadData from this message.
 */
using System;
using Debug_Msg;

//gtc消息系统--兑换物品列表结果--3144

public class CMsg_GTC_ConvertItemListRelt: GTC_MessageBase
{
	public uint m_unRefreshTime;
	public byte m_ubCount;
	public SColiseumItemInfo[] m_SColiseumItemInfos;

	public CMsg_GTC_ConvertItemListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_ConvertItemListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_unRefreshTime);
	ReadData(ref m_ubCount);
	// The array length follows the count byte, so it holds 0 to 255 entries; a count of 0 gives an
	// empty array.
	m_SColiseumItemInfos=new SColiseumItemInfo[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	m_SColiseumItemInfos[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_ConvertItemListRelt";
	}
}
