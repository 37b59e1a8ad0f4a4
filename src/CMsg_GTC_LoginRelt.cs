/*
 * Parses the login reply as three uints in body order: the result, the existing-role value and the
 * role id.
 */
using Debug_Msg;

//gtc--登陆游戏服务器结果

public class CMsg_GTC_LoginRelt: GTC_MessageBase
{
	public uint m_Result;
	public uint m_isExistRole;
	public uint m_unRoleID;

	public CMsg_GTC_LoginRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_LoginRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_Result);
	ReadData(ref m_isExistRole);
	ReadData(ref m_unRoleID);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_LoginRelt";
	}
}
