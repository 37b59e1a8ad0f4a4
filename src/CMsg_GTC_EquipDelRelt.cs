/*
 * Parses the delete-equipment reply: the body is one uint read into m_UID; MsgToString returns the
 * class name.
 */
using Debug_Msg;

//gtc消息系统--删除装备--3221

public class CMsg_GTC_EquipDelRelt: GTC_MessageBase
{
	public uint m_UID;

	public CMsg_GTC_EquipDelRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_EquipDelRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_UID);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_EquipDelRelt";
	}
}
