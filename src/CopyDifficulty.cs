/// <summary>
/// Difficulty of the level maps; each has its own server table (CopyServer, CopyDifficult,
/// CopyNightmare).
/// </summary>
public enum CopyDifficulty
{
    Normal,
    Difficult,
    Nightmare
}
