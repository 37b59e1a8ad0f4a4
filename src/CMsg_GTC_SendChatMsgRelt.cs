/// <summary>
/// Reads a single byte into m_byResult from the message body. MsgToString returns the fixed class
/// name.
/// </summary>
public class CMsg_GTC_SendChatMsgRelt : GTC_MessageBase
{
	public byte m_byResult;

	public CMsg_GTC_SendChatMsgRelt() : base(3169)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_byResult);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_SendChatMsgRelt";
	}
}
