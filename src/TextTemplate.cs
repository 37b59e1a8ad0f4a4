/// <summary>
/// Pairs a uint ID with one text string, filled by TextTemplate_DataSet.
/// </summary>
public class TextTemplate
{
    public uint ID;
	
	public string Text;
}
