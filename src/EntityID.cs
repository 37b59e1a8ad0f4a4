/// <summary>
/// IDs of the fighters in GameRunTimeCtrl's fight, used as their entity IDs (1 is GameMaster's).
/// NULL and None both mean "no next attacker": the last fighter of a round gets None, and the
/// attack states end the round on it instead of sending a telegram.
/// </summary>
public enum EntityID
{
    NULL = -1,
    None = NULL,
    Role1 = 2,
    Role2,
    Enimy1,
    Enimy2
}
