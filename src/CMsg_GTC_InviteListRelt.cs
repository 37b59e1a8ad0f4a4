/*
 * Parses the invite list: a byte m_uNum, the invite code read with a length argument of 15, then
 * exactly four SInviteAward entries, read regardless of m_uNum.
 */
using System;
using Debug_Msg;

//gtc消息系统--邀请好友返回邀请码列表--3320

public class CMsg_GTC_InviteListRelt: GTC_MessageBase
{
	public byte m_uNum;
	public string m_uInviteCode;
	public SInviteAward[] m_sInviteAwardList;

	public CMsg_GTC_InviteListRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_InviteListRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uNum);
	ReadData(ref m_uInviteCode,15);
	m_sInviteAwardList=new SInviteAward[4];
	for(UInt32 i=0;i<4;i++){
	m_sInviteAwardList[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_InviteListRelt";
	}
}
