/// <summary>
/// Reads the bytes m_uWalkNum, m_uWalkCount and m_uBuff, then always 26 more single bytes into
/// m_unXunBaoMap. The map length is fixed in code rather than read from the body, so the body has
/// to hold all 26 bytes.
/// </summary>
public class CMsg_GTC_XunBaoMapRelt : GTC_MessageBase
{
	public byte m_uWalkNum;

	public byte m_uWalkCount;

	public byte m_uBuff;

	public byte[] m_unXunBaoMap;

	public CMsg_GTC_XunBaoMapRelt() : base(3240)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uWalkNum);
		base.ReadData(ref this.m_uWalkCount);
		base.ReadData(ref this.m_uBuff);
		this.m_unXunBaoMap = new byte[26];
		for (uint num = 0u; num < 26u; num += 1u)
		{
			base.ReadData(ref this.m_unXunBaoMap[num]);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_XunBaoMapRelt";
	}
}
