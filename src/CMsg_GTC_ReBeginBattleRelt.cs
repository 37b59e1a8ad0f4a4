/// <summary>
/// Reads m_stFriendInfo through its own ReadData first, then the byte m_uResult. The result byte
/// sits after all of the struct's fields in the body.
/// </summary>
public class CMsg_GTC_ReBeginBattleRelt : GTC_MessageBase
{
	public SFriendInfo m_stFriendInfo;

	public byte m_uResult;

	public CMsg_GTC_ReBeginBattleRelt() : base(3139)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_stFriendInfo.ReadData(this);
		base.ReadData(ref this.m_uResult);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_ReBeginBattleRelt";
	}
}
