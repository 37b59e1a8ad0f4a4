/*
 * Parses the enter-lair result: one byte stored in m_uResult; MsgToString returns the class name.
 */
using Debug_Msg;

//gtc -- 挖矿结果

public class CMsg_GTC_EnterDrangonLairRelt: GTC_MessageBase
{
	public byte m_uResult;

	public CMsg_GTC_EnterDrangonLairRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EnterDrangonLairRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EnterDrangonLairRelt";
	}
}
