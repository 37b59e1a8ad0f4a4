/*
 * Parses the enter reply: a result byte, then one SDrangonLairInfo read in place by its own
 * ReadData after that byte.
 */
using Debug_Msg;

//gtc -- 进入巢穴

public class CMsg_GTC_EnterRelt: GTC_MessageBase
{
	public byte m_uResult;
	public SDrangonLairInfo m_SDrangonLairInfo;

	public CMsg_GTC_EnterRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnterRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	m_SDrangonLairInfo.ReadData(this);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnterRelt";
	}
}
