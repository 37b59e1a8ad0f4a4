/// <summary>
/// Holds one treasure-hunt description row with a byte ID, filled by
/// XunBaoDiscribeTemplate_DataSet.
/// </summary>
public class XunBaoDiscribeTemplate
{
	public byte ID;

	public string name;

	public uint IconID;

	public string discribe;
}
