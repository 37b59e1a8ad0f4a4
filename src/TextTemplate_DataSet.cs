/// <summary>
/// Reads ID and text pairs from XML entry elements into a private dictionary. GetTemplate looks up
/// one ID and returns null if it is absent.
/// </summary>
public class TextTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<uint, TextTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, TextTemplate>();
	
	public TextTemplate_DataSet()
	{
	}
	
	public TextTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	public override void ParseNode(System.Xml.XmlNode node)
	{
		TextTemplate textTemplate = new TextTemplate();
		textTemplate.ID = uint.Parse(node["ID"].InnerText);
		textTemplate.Text = node["Text"].InnerText;
		this.DataSet.Add(textTemplate.ID, textTemplate);
	}
	
	/// <summary>
	/// Returns the dictionary object itself, so changes made by a caller alter the stored set.
	/// </summary>
	public System.Collections.Generic.Dictionary<uint, TextTemplate> GetAllData()
	{
		return this.DataSet;
	}
}
