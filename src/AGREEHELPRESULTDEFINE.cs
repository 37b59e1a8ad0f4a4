/// <summary>
/// Failure codes of the agree-help reply (CMsg_GTC_AgreeHelpRelt.m_uResult). 1 is success, which
/// HelpAttBox tests as a literal.
/// </summary>
public enum AGREEHELPRESULTDEFINE
{
	AGREEHELPRESULTDEFINE_NOHELP = 0,
	AGREEHELPRESULTDEFINE_NOTFIND = 2,
	AGREEHELPRESULTDEFINE_HELPED = 3,
}
