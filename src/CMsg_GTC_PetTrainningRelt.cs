/// <summary>
/// Fills m_sPet by calling its ReadData on this message. MsgToString returns the fixed class name
/// as text.
/// </summary>
public class CMsg_GTC_PetTrainningRelt : GTC_MessageBase
{
	public SPetInfo m_sPet;

	public CMsg_GTC_PetTrainningRelt() : base(3289)
	{
	}

	public override void ParseMessagBody()
	{
		this.m_sPet.ReadData(this);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_PetTrainningRelt";
	}
}
