/// <summary>
/// Holds three sound sets, appearance, strike and death, each with a count byte, five name slots
/// and a float time, as filled by SoundTemplate_DataSet.
/// </summary>
public class SoundTemplate
{
	public uint ID;
	
	public byte AppearanceNUM;
	
	public string AppearanceNAME1;
	
	public string AppearanceNAME2;
	
	public string AppearanceNAME3;
	
	public string AppearanceNAME4;

	public string AppearanceNAME5;

	public float AppearanceTIME;

	public byte StrikeNUM;

	public string StrikeNAME1;

	public string StrikeNAME2;

	public string StrikeNAME3;

	public string StrikeNAME4;

	public string StrikeNAME5;

	public float StrikeTIME;

	public byte DeathNUM;
	
	public string DeathNAME1;
	
	public string DeathNAME2;
	
	public string DeathNAME3;
	
	public string DeathNAME4;
	
	public string DeathNAME5;
	
	public float DeathTIME;
}
