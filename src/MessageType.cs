/// <summary>
/// Telegram.Msg values for the game's state machine. Plain ints, so they switch against
/// Telegram.Msg directly.
/// </summary>
public static class MessageType
{
    public const int GAMEMSG_START = 0;
}
