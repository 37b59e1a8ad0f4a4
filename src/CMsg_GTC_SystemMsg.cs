/// <summary>
/// Reads the byte byMsgType, then the byte byCount, then MessageString with 256 passed to ReadData.
/// The value of byCount is not used to size or bound the string read here.
/// </summary>
public class CMsg_GTC_SystemMsg : GTC_MessageBase
{
	public byte byMsgType;

	public byte byCount;

	public string MessageString;

	public CMsg_GTC_SystemMsg() : base(3056)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.byMsgType);
		base.ReadData(ref this.byCount);
		base.ReadData(ref this.MessageString, 256);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_SystemMsg";
	}
}
