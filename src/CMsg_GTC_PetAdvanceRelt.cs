/// <summary>
/// Fills m_sPet by calling its ReadData on this message. MsgToString returns the fixed class name.
/// </summary>
public class CMsg_GTC_PetAdvanceRelt : GTC_MessageBase
{
	public SPetInfo m_sPet;

	public CMsg_GTC_PetAdvanceRelt() : base(3287)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_sPet.ReadData(this);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PetAdvanceRelt";
	}
}
