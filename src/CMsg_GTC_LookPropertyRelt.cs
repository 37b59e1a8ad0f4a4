/*
 * Parses the property view reply: the whole body is one SEnemyInfo, filled by its own ReadData
 * into m_sEnemy.
 */
using Debug_Msg;

//gtc消息系统--查看属性结果--3167

public class CMsg_GTC_LookPropertyRelt: GTC_MessageBase
{
	public SEnemyInfo m_sEnemy;

	public CMsg_GTC_LookPropertyRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_LookPropertyRelt){

	}
	public override void ParseMessagBody(){

	m_sEnemy.ReadData(this);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_LookPropertyRelt";
	}
}
