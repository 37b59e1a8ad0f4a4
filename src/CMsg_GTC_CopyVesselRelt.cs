/*
 * Parses the vessel choice reply as six uints read in field order, m_unVessel1 through
 * m_unVessel6; changing this order would shift every later value taken from the body.
 */
using Debug_Msg;

//gtc--副本选择坐骑

public class CMsg_GTC_CopyVesselRelt: GTC_MessageBase
{
	public uint m_unVessel1;
	public uint m_unVessel2;
	public uint m_unVessel3;
	public uint m_unVessel4;
	public uint m_unVessel5;
	public uint m_unVessel6;

	public CMsg_GTC_CopyVesselRelt()
		: base((ushort)UDPCommand_MSG.Msg_GTC_CopyVesselRelt){

	}
	public override void ParseMessagBody(){

	ReadData(ref m_unVessel1);
	ReadData(ref m_unVessel2);
	ReadData(ref m_unVessel3);
	ReadData(ref m_unVessel4);
	ReadData(ref m_unVessel5);
	ReadData(ref m_unVessel6);
	}
	public override string MsgToString ()
	{
		return "CMsg_GTC_CopyVesselRelt";
	}
}
