/// <summary>
/// Maps a byte level to a uint exp value, filled by TryExpTemplate_DataSet.
/// </summary>
public class TryExpTemplate
{
	public byte level;

	public uint exp;
}
