/// <summary>
/// Holds sound templates read from XML and keyed by ID, in the same way as the skill templates:
/// ParseNode builds one SoundTemplate per node, and GetTemplate returns null for an unknown ID.
/// Each template has three groups (appearance, strike and death), and each group has a byte count,
/// five name slots and a float time.
/// </summary>
public class SoundTemplate_DataSet : XMLReader
{
    private System.Collections.Generic.Dictionary<uint, SoundTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, SoundTemplate>();
	
	public SoundTemplate_DataSet()
	{
	}
	
	public SoundTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	public override void ParseNode(System.Xml.XmlNode node)
	{
		SoundTemplate soundTemplate = new SoundTemplate();
		soundTemplate.ID = uint.Parse(node["ID"].InnerText);
		// All five name elements of a group are read whatever the count says, so each must exist
		// in the node even when it is unused.
		soundTemplate.AppearanceNUM = byte.Parse(node["AppearanceNUM"].InnerText);
		soundTemplate.AppearanceNAME1 = node["AppearanceNAME1"].InnerText;
		soundTemplate.AppearanceNAME2 = node["AppearanceNAME2"].InnerText;
		soundTemplate.AppearanceNAME3 = node["AppearanceNAME3"].InnerText;
		soundTemplate.AppearanceNAME4 = node["AppearanceNAME4"].InnerText;
		soundTemplate.AppearanceNAME5 = node["AppearanceNAME5"].InnerText;
		// Float values are parsed with the invariant culture, so a dotted value reads the same in
		// every locale.
		soundTemplate.AppearanceTIME = float.Parse(node["AppearanceTIME"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		soundTemplate.StrikeNUM = byte.Parse(node["StrikeNUM"].InnerText);
		soundTemplate.StrikeNAME1 = node["StrikeNAME1"].InnerText;
		soundTemplate.StrikeNAME2 = node["StrikeNAME2"].InnerText;
		soundTemplate.StrikeNAME3 = node["StrikeNAME3"].InnerText;
		soundTemplate.StrikeNAME4 = node["StrikeNAME4"].InnerText;
		soundTemplate.StrikeNAME5 = node["StrikeNAME5"].InnerText;
		soundTemplate.StrikeTIME = float.Parse(node["StrikeTIME"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		soundTemplate.DeathNUM = byte.Parse(node["DeathNUM"].InnerText);
		soundTemplate.DeathNAME1 = node["DeathNAME1"].InnerText;
		soundTemplate.DeathNAME2 = node["DeathNAME2"].InnerText;
		soundTemplate.DeathNAME3 = node["DeathNAME3"].InnerText;
		soundTemplate.DeathNAME4 = node["DeathNAME4"].InnerText;
		soundTemplate.DeathNAME5 = node["DeathNAME5"].InnerText;
		soundTemplate.DeathTIME = float.Parse(node["DeathTIME"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		// A repeated ID makes Add throw, so the earlier template is kept and this one is not
		// stored.
		this.DataSet.Add(soundTemplate.ID, soundTemplate);
	}
}
