/// <summary>
/// Activity kinds carried as a byte in the award and achievement messages. Login, pay, level and
/// success are the activity tabs 1 to 4 (Item_login sends 1, Item_UpLevel 3); the last four are
/// the achievement sub-categories.
/// </summary>
public enum TypeEnumGameActivity
{
	RTEAT_LOGIN = 1,
	RTEAT_PAY = 2,
	RTEAT_LEVEL = 3,
	RTEAT_SUCCESS = 4,
	RTEAT_PVE = 5,
	RTEAT_PVP = 6,
	RTEAT_FRIEND = 7,
	RTEAT_GROW = 8,
}
