/// <summary>
/// Incoming message with ID 1009 that reads a one-byte count, then that many SChatText entries.
/// Each entry parses itself from this message, so at most 255 entries arrive.
/// </summary>
public class CMsg_CHTC_GetPlayerTextRelt : GTC_MessageBase
{
    public byte m_ubCount;
    public SChatText[] m_SChatTexts;

    public CMsg_CHTC_GetPlayerTextRelt() : base(1009)
	{
	} 


    public override void ParseMessagBody()
	{
        ReadData(ref m_ubCount);
        m_SChatTexts = new SChatText[m_ubCount];
        for ( uint i = 0; i < m_ubCount; 
              i++)
        {
            m_SChatTexts[i].ReadData(this);
        }
	}
	
	public override string MsgToString()
	{
		return "CMsg_CHTC_GetPlayerTextRelt";
	}
}
