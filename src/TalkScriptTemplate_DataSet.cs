/// <summary>
/// Reads dialogue scripts from XML entry elements into a private dictionary keyed by ID.
/// XMLReader.Load calls ParseNode once for each entry element, and GetTemplate returns null for an
/// unknown ID.
/// </summary>
public class TalkScriptTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<uint, TalkScriptTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, TalkScriptTemplate>();
	
	public TalkScriptTemplate_DataSet()
	{
	}
	
	public TalkScriptTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	/// <summary>
	/// All five slots are read unconditionally, so each entry needs every TalkTypeN, IconN, nameN
	/// and TalkTextN element for N from 1 to 5. Name and text are parsed as uint values rather than
	/// strings.
	/// </summary>
	public override void ParseNode(System.Xml.XmlNode node)
	{
		TalkScriptTemplate talkScriptTemplate = new TalkScriptTemplate();
		talkScriptTemplate.ID = uint.Parse(node["ID"].InnerText);
		talkScriptTemplate.Function = byte.Parse(node["Function"].InnerText);
		talkScriptTemplate.TriggerID = uint.Parse(node["TriggerID"].InnerText);
		// TalkType values must fit in a byte; a larger value throws OverflowException.
		talkScriptTemplate.TalkType1 = byte.Parse(node["TalkType1"].InnerText);
		talkScriptTemplate.Icon1 = uint.Parse(node["Icon1"].InnerText);
		talkScriptTemplate.name1 = uint.Parse(node["name1"].InnerText);
		talkScriptTemplate.TalkText1 = uint.Parse(node["TalkText1"].InnerText);
		talkScriptTemplate.TalkType2 = byte.Parse(node["TalkType2"].InnerText);
		talkScriptTemplate.Icon2 = uint.Parse(node["Icon2"].InnerText);
		talkScriptTemplate.name2 = uint.Parse(node["name2"].InnerText);
		talkScriptTemplate.TalkText2 = uint.Parse(node["TalkText2"].InnerText);
		talkScriptTemplate.TalkType3 = byte.Parse(node["TalkType3"].InnerText);
		talkScriptTemplate.Icon3 = uint.Parse(node["Icon3"].InnerText);
		talkScriptTemplate.name3 = uint.Parse(node["name3"].InnerText);
		talkScriptTemplate.TalkText3 = uint.Parse(node["TalkText3"].InnerText);
		talkScriptTemplate.TalkType4 = byte.Parse(node["TalkType4"].InnerText);
		talkScriptTemplate.Icon4 = uint.Parse(node["Icon4"].InnerText);
		talkScriptTemplate.name4 = uint.Parse(node["name4"].InnerText);
		talkScriptTemplate.TalkText4 = uint.Parse(node["TalkText4"].InnerText);
		talkScriptTemplate.TalkType5 = byte.Parse(node["TalkType5"].InnerText);
		talkScriptTemplate.Icon5 = uint.Parse(node["Icon5"].InnerText);
		talkScriptTemplate.name5 = uint.Parse(node["name5"].InnerText);
		talkScriptTemplate.TalkText5 = uint.Parse(node["TalkText5"].InnerText);
		// A duplicate ID throws here, and the load stops at that entry.
		this.DataSet.Add(talkScriptTemplate.ID, talkScriptTemplate);
	}
}
