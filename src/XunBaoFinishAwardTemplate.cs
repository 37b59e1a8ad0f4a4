/// <summary>
/// Holds one finish-award row with a byte ID, filled by XunBaoFinishAwardTemplate_DataSet.
/// </summary>
public class XunBaoFinishAwardTemplate
{
	public byte ID;

	public uint awardId;

	public uint num;

	public uint rate;

	public string name;
}
