/// <summary>
/// Fills m_sEquip by calling its ReadData on this message. MsgToString returns the fixed class name
/// as text.
/// </summary>
public class CMsg_GTC_TryDropItemRelt : GTC_MessageBase
{
	public SEquipItem m_sEquip;

	public CMsg_GTC_TryDropItemRelt() : base(3193)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_sEquip.ReadData(this);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_TryDropItemRelt";
	}
}
