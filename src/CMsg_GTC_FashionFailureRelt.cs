/*
 * Parses a fashion expiry notice: the body is one uint read into m_unFashionID; MsgToString
 * returns the class name.
 */
using Debug_Msg;

//gtc消息系统--时装失效--3273

public class CMsg_GTC_FashionFailureRelt: GTC_MessageBase
{
	public uint m_unFashionID;

	public CMsg_GTC_FashionFailureRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_FashionFailureRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_unFashionID);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_FashionFailureRelt";
	}
}
