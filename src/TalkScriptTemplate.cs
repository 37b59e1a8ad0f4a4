/// <summary>
/// Holds one dialogue script with up to five numbered slots, each holding a type byte and uint
/// icon, name and text values, plus a function byte and a trigger ID.
/// </summary>
public class TalkScriptTemplate
{
    public uint ID;

    public byte Function;
	
	public uint TriggerID;
	
	public byte TalkType1;
	
	public uint Icon1;
	
	public uint name1;
	
	public uint TalkText1;
	
	public byte TalkType2;
	
	public uint Icon2;
	
	public uint name2;
	
	public uint TalkText2;
	
	public byte TalkType3;
	
	public uint Icon3;
	
	public uint name3;
	
	public uint TalkText3;
	
	public byte TalkType4;
	
	public uint Icon4;
	
	public uint name4;
	
	public uint TalkText4;
	
	public byte TalkType5;
	
	public uint Icon5;
	
	public uint name5;
	
	public uint TalkText5;
}
