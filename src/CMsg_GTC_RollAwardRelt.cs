/// <summary>
/// Reads a one-byte count, then that many single bytes into m_uint8s, one ReadData call per
/// element. For example, a count of 3 reads three bytes, and a count of 0 yields an empty array.
/// </summary>
public class CMsg_GTC_RollAwardRelt : GTC_MessageBase
{
	public byte m_ubCount;

	public byte[] m_uint8s;

	public CMsg_GTC_RollAwardRelt() : base(3107)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		this.m_uint8s = new byte[(int)this.m_ubCount];
		for (uint num = 0u; num < this.m_ubCount; num += 1u)
		{
			base.ReadData(ref this.m_uint8s[num]);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RollAwardRelt";
	}
}
