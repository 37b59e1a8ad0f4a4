/// <summary>
/// Reads the byte m_uType, then the uint m_unAddValue, in that order. MsgToString returns the fixed
/// class name.
/// </summary>
public class CMsg_GTC_TryPlayerAwardRelt : GTC_MessageBase
{
	public byte m_uType;

	public uint m_unAddValue;

	public CMsg_GTC_TryPlayerAwardRelt() : base(3183)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uType);
		base.ReadData(ref this.m_unAddValue);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_TryPlayerAwardRelt";
	}
}
