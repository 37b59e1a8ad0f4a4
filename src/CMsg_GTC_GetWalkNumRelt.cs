/*
 * Parses the walk award reply: a walk number byte, then a state byte, read in that order.
 */
using Debug_Msg;

//gtc消息系统--领取连续出征奖励结果--3241

public class CMsg_GTC_GetWalkNumRelt: GTC_MessageBase
{
	public byte m_uWalkNum;
	public byte m_uState;

	public CMsg_GTC_GetWalkNumRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_GetWalkNumRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_uWalkNum);
	ReadData(ref m_uState);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_GetWalkNumRelt";
	}
}
