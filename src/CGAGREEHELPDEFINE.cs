/// <summary>
/// Kind of help asked for in CMsg_CTG_AgreeHelpReq.m_unType; the enemy kind answers a notice about
/// another player.
/// </summary>
public enum CGAGREEHELPDEFINE
{
	CGAGREEHELPDEFINE_ENEMY = 1,
}
