using Debug_Msg;

//gtc消息系统--装备兑换--3214

public class CMsg_GTC_EquipExchangeRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_EquipExchangeRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquipExchangeRelt){

	}
	/// <summary>
	/// The body is a single result byte.
	/// </summary>
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquipExchangeRelt";
	}
}
