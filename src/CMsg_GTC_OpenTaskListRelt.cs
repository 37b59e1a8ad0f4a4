/// <summary>
/// Reads a one-byte count, then exactly that many SOpenTaskInfo entries in order, each filled by
/// its own ReadData call on this message. A count of 0 leaves an empty array, and at most 255
/// entries fit.
/// </summary>
public class CMsg_GTC_OpenTaskListRelt : GTC_MessageBase
{
	public byte m_ubCount;

	public SOpenTaskInfo[] m_SOpenTaskInfos;

	public CMsg_GTC_OpenTaskListRelt() : base(3232)
	{
	}

	public override void ParseMessagBody()
	{
		base.ReadData(ref this.m_ubCount);
		this.m_SOpenTaskInfos = new SOpenTaskInfo[(int)this.m_ubCount];
		for (uint num = 0u; num < this.m_ubCount; num += 1u)
		{
			this.m_SOpenTaskInfos[num].ReadData(this);
		}
	}

	public override string MsgToString()
	{
		return "CMsg_GTC_OpenTaskListRelt";
	}
}
