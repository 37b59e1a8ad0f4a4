/// <summary>
/// Reads talent rows from XML entry elements into a private dictionary keyed by ID. XMLReader.Load
/// calls ParseNode once for each entry element, and GetTemplate returns null when the ID is absent.
/// </summary>
public class TalentTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<uint, TalentTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, TalentTemplate>();
	
	public TalentTemplate_DataSet()
	{
	}
	
	public TalentTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	/// <summary>
	/// Every element below must exist and parse, and level and studylevel must fit in a byte. The
	/// first failure throws and stops the load.
	/// </summary>
	public override void ParseNode(System.Xml.XmlNode node)
	{
		TalentTemplate talentTemplate = new TalentTemplate();
		talentTemplate.ID = uint.Parse(node["ID"].InnerText);
		talentTemplate.TalentType = uint.Parse(node["TalentType"].InnerText);
		talentTemplate.skillName = node["skillName"].InnerText;
		talentTemplate.level = byte.Parse(node["level"].InnerText);
		talentTemplate.studylevel = byte.Parse(node["studylevel"].InnerText);
		talentTemplate.PreTalent = uint.Parse(node["PreTalent"].InnerText);
		talentTemplate.DragonCount = uint.Parse(node["DragonCount"].InnerText);
		talentTemplate.SuccessRate1 = uint.Parse(node["SuccessRate1"].InnerText);
		talentTemplate.SuccessRate2 = uint.Parse(node["SuccessRate2"].InnerText);
		talentTemplate.ParameterN = uint.Parse(node["ParameterN"].InnerText);
		talentTemplate.Decribe = node["Decribe"].InnerText;
		// A repeated ID throws rather than replacing the earlier row.
		this.DataSet.Add(talentTemplate.ID, talentTemplate);
	}
}
