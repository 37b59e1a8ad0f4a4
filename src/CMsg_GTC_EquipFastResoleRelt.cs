/*
 * Parses the fast resolve reply: an equip type byte, a uint resolve number, a byte count, then
 * that many raw uints.
 */
using System;
using Debug_Msg;

//GTC--快速分解装备

public class CMsg_GTC_EquipFastResoleRelt: GTC_MessageBase
{
	public byte m_uEquipType;
	public uint m_unResolveNum;
	public byte m_ubCount;
	public uint[] m_uint32s;

	public CMsg_GTC_EquipFastResoleRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquipFastResoleRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uEquipType);
	ReadData(ref m_unResolveNum);
	ReadData(ref m_ubCount);
	m_uint32s=new uint[m_ubCount];
	for(UInt32 i=0;i<m_ubCount;i++){
	// Each uint is read by ref straight into its array slot.
	ReadData(ref m_uint32s[i]);
	}
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquipFastResoleRelt";
	}
}
