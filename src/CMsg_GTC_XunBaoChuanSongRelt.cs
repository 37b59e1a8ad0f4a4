/// <summary>
/// Reads a single byte into m_uTeleporter from the message body. MsgToString returns the fixed
/// class name as text.
/// </summary>
public class CMsg_GTC_XunBaoChuanSongRelt : GTC_MessageBase
{
	public byte m_uTeleporter;

	public CMsg_GTC_XunBaoChuanSongRelt() : base(3243)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_uTeleporter);
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_XunBaoChuanSongRelt";
	}
}
