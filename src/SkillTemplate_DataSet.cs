/// <summary>
/// Holds skill templates read from XML and keyed by their ID. Each node passed to ParseNode becomes
/// one SkillTemplate whose fields come from the child elements of the same names. GetTemplate later
/// looks those templates up and returns null for an unknown ID.
/// </summary>
public class SkillTemplate_DataSet : XMLReader
{
    /// <summary>
    /// Only ParseNode fills this dictionary, and a template's ID is its key, so each ID can be
    /// present once.
    /// </summary>
    private System.Collections.Generic.Dictionary<uint, SkillTemplate> DataSet = new System.Collections.Generic.Dictionary<uint, SkillTemplate>();
	
	public SkillTemplate_DataSet()
	{
		
	}
	
	/// <summary>
	/// A missing key gives null rather than an exception, so callers must check the result before
	/// using it.
	/// </summary>
	public SkillTemplate GetTemplate(uint key)
	{
		if (this.DataSet.ContainsKey(key))
		{
			return this.DataSet[key];
		}
		return null;
	}
	
	public override void ParseNode(System.Xml.XmlNode node)
	{
		// Every child element read below must be present: indexing a missing element yields null,
		// and reading InnerText from it throws before anything is added to the dictionary.
		SkillTemplate skillTemplate = new SkillTemplate();
		skillTemplate.ID = uint.Parse(node["ID"].InnerText);
		skillTemplate.skillID = uint.Parse(node["skillID"].InnerText);
		skillTemplate.iconID = uint.Parse(node["iconID"].InnerText);
		skillTemplate.skillName = node["skillName"].InnerText;
		// Fields stored as byte accept only 0 to 255, so text such as 300 makes byte.Parse throw
		// an OverflowException. Non-numeric text throws a FormatException, and a negative value in
		// a uint field throws an OverflowException.
		skillTemplate.number = byte.Parse(node["number"].InnerText);
		skillTemplate.level = byte.Parse(node["level"].InnerText);
		skillTemplate.function = byte.Parse(node["function"].InnerText);
		skillTemplate.value = uint.Parse(node["value"].InnerText);
		skillTemplate.rate = uint.Parse(node["rate"].InnerText);
		skillTemplate.studylevel = byte.Parse(node["studylevel"].InnerText);
		skillTemplate.gold = uint.Parse(node["gold"].InnerText);
		skillTemplate.itemID = uint.Parse(node["itemID"].InnerText);
		skillTemplate.itemNum = uint.Parse(node["itemNum"].InnerText);
		skillTemplate.Target = uint.Parse(node["Target"].InnerText);
		skillTemplate.AttackName = node["AttackName"].InnerText;
		skillTemplate.Attackways = byte.Parse(node["Attackways"].InnerText);
		skillTemplate.NeedEventCount = byte.Parse(node["NeedEventCount"].InnerText);
		// float.Parse uses the invariant culture, so a device locale with a comma decimal separator
		// still reads "0.5" as intended.
		skillTemplate.DelayStart = float.Parse(node["DelayStart"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		skillTemplate.MoveSpeed = uint.Parse(node["MoveSpeed"].InnerText);
		skillTemplate.BackSpeed = uint.Parse(node["BackSpeed"].InnerText);
		skillTemplate.DelayHit = float.Parse(node["DelayHit"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		skillTemplate.RepeatHit = float.Parse(node["RepeatHit"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		skillTemplate.HitNum = byte.Parse(node["HitNum"].InnerText);
		skillTemplate.CamMoveNum = byte.Parse(node["CamMoveNum"].InnerText);
		skillTemplate.DelayCameraMove = float.Parse(node["DelayCameraMove"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		skillTemplate.DelayEndAttack = float.Parse(node["DelayEndAttack"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		skillTemplate.firstEffect = node["firstEffect"].InnerText;
		skillTemplate.firstSound = node["firstSound"].InnerText;
		// The pre_, atk_ and hit_ groups read the same eight kinds of value in the same order,
		// each under its own prefix. Each group follows the effect and sound names read just
		// before it.
		skillTemplate.pre_EffectPostion = byte.Parse(node["pre_EffectPostion"].InnerText);
		skillTemplate.pre_StartWay = byte.Parse(node["pre_StartWay"].InnerText);
		skillTemplate.pre_DelayEffect = float.Parse(node["pre_DelayEffect"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		skillTemplate.pre_EventNum = uint.Parse(node["pre_EventNum"].InnerText);
		skillTemplate.pre_ISMove = byte.Parse(node["pre_ISMove"].InnerText);
		skillTemplate.pre_TargetPostion = byte.Parse(node["pre_TargetPostion"].InnerText);
		skillTemplate.pre_IsForwardTarget = byte.Parse(node["pre_IsForwardTarget"].InnerText);
		skillTemplate.pre_MoveSpeed = uint.Parse(node["pre_MoveSpeed"].InnerText);
		skillTemplate.courseEffect = node["courseEffect"].InnerText;
		skillTemplate.courseSound = node["courseSound"].InnerText;
		skillTemplate.atk_EffectPostion = byte.Parse(node["atk_EffectPostion"].InnerText);
		skillTemplate.atk_StartWay = byte.Parse(node["atk_StartWay"].InnerText);
		skillTemplate.atk_DelayEffect = float.Parse(node["atk_DelayEffect"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		skillTemplate.atk_EventNum = uint.Parse(node["atk_EventNum"].InnerText);
		skillTemplate.atk_ISMove = byte.Parse(node["atk_ISMove"].InnerText);
		skillTemplate.atk_TargetPostion = byte.Parse(node["atk_TargetPostion"].InnerText);
		skillTemplate.atk_IsForwardTarget = byte.Parse(node["atk_IsForwardTarget"].InnerText);
		skillTemplate.atk_MoveSpeed = uint.Parse(node["atk_MoveSpeed"].InnerText);
		skillTemplate.hitEffect = node["hitEffect"].InnerText;
		skillTemplate.hitSound = node["hitSound"].InnerText;
		skillTemplate.hit_EffectPostion = byte.Parse(node["hit_EffectPostion"].InnerText);
		skillTemplate.hit_StartWay = byte.Parse(node["hit_StartWay"].InnerText);
		skillTemplate.hit_DelayEffect = float.Parse(node["hit_DelayEffect"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		skillTemplate.hit_EventNum = uint.Parse(node["hit_EventNum"].InnerText);
		skillTemplate.hit_ISMove = byte.Parse(node["hit_ISMove"].InnerText);
		skillTemplate.hit_TargetPostion = byte.Parse(node["hit_TargetPostion"].InnerText);
		skillTemplate.hit_IsForwardTarget = byte.Parse(node["hit_IsForwardTarget"].InnerText);
		skillTemplate.hit_MoveSpeed = uint.Parse(node["hit_MoveSpeed"].InnerText);
		skillTemplate.Decribe = node["Decribe"].InnerText;
		// Dictionary.Add throws an ArgumentException when the ID is already present, so a second
		// node with the same ID fails instead of replacing the first.
		this.DataSet.Add(skillTemplate.ID, skillTemplate);
	}
}
