/// <summary>
/// Reads m_sPlunder through its own ReadData first, then the byte m_uResult. The result byte
/// follows all of the struct's fields in the body.
/// </summary>
public class CMsg_GTC_RevengeRelt : GTC_MessageBase
{
	public SPlunderPlayerInfo m_sPlunder;

	public byte m_uResult;

	public CMsg_GTC_RevengeRelt() : base(3165)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_sPlunder.ReadData(this);
		base.ReadData(ref this.m_uResult);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RevengeRelt";
	}
}
