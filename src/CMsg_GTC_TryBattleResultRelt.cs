/// <summary>
/// Reads nine fields in a fixed order: the byte m_unAwardState, the uints m_unAssetID and
/// m_unLevel, the bytes m_ubType and m_ubRace, then the uints m_unHP, m_unAttackNum, m_unCurCircle
/// and m_unHaveGold. Bytes and uints are mixed, so each field's declared type picks the ReadData
/// overload, and changing a type or the order misreads every later field.
/// </summary>
public class CMsg_GTC_TryBattleResultRelt : GTC_MessageBase
{
	public byte m_unAwardState;

	public uint m_unAssetID;

	public uint m_unLevel;

	public byte m_ubType;

	public byte m_ubRace;

	public uint m_unHP;

	public uint m_unAttackNum;

	public uint m_unCurCircle;

	public uint m_unHaveGold;

	public CMsg_GTC_TryBattleResultRelt() : base(3189)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_unAwardState);
		base.ReadData(ref this.m_unAssetID);
		base.ReadData(ref this.m_unLevel);
		base.ReadData(ref this.m_ubType);
		base.ReadData(ref this.m_ubRace);
		base.ReadData(ref this.m_unHP);
		base.ReadData(ref this.m_unAttackNum);
		base.ReadData(ref this.m_unCurCircle);
		base.ReadData(ref this.m_unHaveGold);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_TryBattleResultRelt";
	}
}
