/// <summary>
/// Text IDs (TextManager.GetString) named by where they are used.
/// </summary>
public static class SectionName
{
    // "... [] ..." with the level put in, on the level-up panels.
    public const int UIPrompt_626 = 626;
}
