/// <summary>
/// Holds one treasure-hunt row keyed by type, filled by XunBaoTemplate_DataSet.
/// </summary>
public class XunBaoTemplate
{
	public uint type;

	public string name;

	public byte awardType;

	public uint award;

	public uint num;

	public string function;

	public uint typeNum;

	public uint Weight;
}
