/// <summary>
/// Fills m_RoleInfo by calling its ReadData on this message. MsgToString returns the fixed class
/// name as text.
/// </summary>
public class CMsg_GTC_RoleBriefInfoRelt : GTC_MessageBase
{
	public SRoleInfo m_RoleInfo;

	public CMsg_GTC_RoleBriefInfoRelt() : base(3070)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_RoleInfo.ReadData(this);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_RoleBriefInfoRelt";
	}
}
