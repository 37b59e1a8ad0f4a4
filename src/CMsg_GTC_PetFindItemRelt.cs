/// <summary>
/// Fills m_sFindItem by calling its ReadData on this message. MsgToString returns the fixed class
/// name as text.
/// </summary>
public class CMsg_GTC_PetFindItemRelt : GTC_MessageBase
{
	public SItemInfo m_sFindItem;

	public CMsg_GTC_PetFindItemRelt() : base(3294)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_sFindItem.ReadData(this);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PetFindItemRelt";
	}
}
