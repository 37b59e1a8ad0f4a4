/// <summary>
/// Plain record for one talent row, filled by TalentTemplate_DataSet.
/// </summary>
public class TalentTemplate
{
	public uint ID;

	public uint TalentType;

	public string skillName;

	public byte level;

	public byte studylevel;

	public uint PreTalent;

	public uint DragonCount;

	public uint SuccessRate1;

	public uint SuccessRate2;

	public uint ParameterN;

	public string Decribe;
}
