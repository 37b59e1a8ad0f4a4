/// <summary>
/// Reads the uint m_uDrangonNum, then always eight STalentInfo entries. The count of eight is fixed
/// in code rather than read from the body, so the array length is always 8.
/// </summary>
public class CMsg_GTC_TalentListRelt : GTC_MessageBase
{
	public uint m_uDrangonNum;

	public STalentInfo[] m_sTalentList;

	public CMsg_GTC_TalentListRelt() : base(3260)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uDrangonNum);
		this.m_sTalentList = new STalentInfo[8];
		for (uint num = 0u; num < 8u; num += 1u)
		{
			this.m_sTalentList[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_TalentListRelt";
	}
}
