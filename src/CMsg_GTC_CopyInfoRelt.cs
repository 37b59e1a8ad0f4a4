/*
 * Parses copy info: the current copy id, the copy group, a byte count, then the box states, read
 * in that order.
 */
using System;
using Debug_Msg;

//gtc--副本信息

public class CMsg_GTC_CopyInfoRelt: GTC_MessageBase
{
	public uint m_unCurCopyId;
	public uint m_unCurCopyGroup;
	public byte m_ubCount;
	public SBoxState[] m_unSBoxStates;

	public CMsg_GTC_CopyInfoRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_CopyInfoRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_unCurCopyId);
	ReadData(ref m_unCurCopyGroup);
	ReadData(ref m_ubCount);
	// Exactly 50 SBoxState entries are read whatever m_ubCount says, so the body must carry all
	// 50.
	m_unSBoxStates=new SBoxState[50];
	for(UInt32 i=0;i<50;i++){
	m_unSBoxStates[i].ReadData(this);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_CopyInfoRelt";
	}
}
