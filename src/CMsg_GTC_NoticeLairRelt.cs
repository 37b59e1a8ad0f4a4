/*
 * Parses the lair result notice: three bytes read in order, the result, the quality and the enter
 * times.
 */
using Debug_Msg;

//gtc -- 巢穴结果通知

public class CMsg_GTC_NoticeLairRelt: GTC_MessageBase
{
	public byte m_uResult;
	public byte m_uQuality;
	public byte m_uEnterTimes;

	public CMsg_GTC_NoticeLairRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_NoticeLairRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uResult);
	ReadData(ref m_uQuality);
	ReadData(ref m_uEnterTimes);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_NoticeLairRelt";
	}
}
