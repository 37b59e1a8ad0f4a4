/*
 * Parses the enhance reply in body order: the wish number byte, then the SEquipItem through its
 * own ReadData, and the result byte last.
 */
using Debug_Msg;

//gtc消息系统--强化装备--3212

public class CMsg_GTC_EqiupEnhanceRelt: GTC_MessageBase
{
	public byte m_uWishNum;
	public SEquipItem m_sEquip;
	public byte m_uResult;

	public CMsg_GTC_EqiupEnhanceRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EqiupEnhanceRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uWishNum);
	m_sEquip.ReadData(this);
	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EqiupEnhanceRelt";
	}
}
