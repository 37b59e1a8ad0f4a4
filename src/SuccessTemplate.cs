/// <summary>
/// Plain record for one achievement row, filled by SuccessTemplate_DataSet.
/// </summary>
public class SuccessTemplate
{
	public uint sucID;

	public string sucTitle;

	public string sucDescribe;

	public byte Type;

	public byte sucType;

	public uint needNum;

	public uint parameter;

	public uint giftID;
}
