/*
 * Parses the friend list: a byte count, then a fixed block of SFriendInfo entries.
 */
using System;
using Debug_Msg;

//gtc消息----好友列表 -- 3100

public class CMsg_GTC_FriendListRelt: GTC_MessageBase
{
	public byte m_ubCount;
	public SFriendInfo[] m_stFriendList;

	public CMsg_GTC_FriendListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_FriendListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_ubCount);
	// All 50 are read regardless of m_ubCount, so the array length is always 50.
	m_stFriendList=new SFriendInfo[50];
	for(UInt32 i=0;i<50;i++){
	m_stFriendList[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_FriendListRelt";
	}
}
