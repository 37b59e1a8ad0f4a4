/// <summary>
/// Resources paths of prefabs and pictures loaded through MelreriaTools.IR or Resources.Load. A
/// path ending in '/' or a name stem gets an ID or name appended.
/// </summary>
public static class MelreriaTools_PathMgr
{
    public const string AboutWinPath = "Planes/AboutWin";
    public const string BagDecompositionPlanePath = "Planes/BagDecompositionPlane";
    public const string ClauseWinPath = "Planes/ClauseWin";
    public const string NoticeWinPath = "Planes/NoticeWin";
    public const string TipsWinPath = "Planes/TipsWin";
    public const string VersionPromptWin = "Planes/VersionPromptWin";

    public const string ChatLinkMenuPath = "Chat/ChatLinkMenu";
    public const string ChatSendMsgWindowPath = "Chat/ChatSendMsgWindow";
    public const string ChatWindowPath = "Chat/ChatWindow";
    public const string Chat_LimitChatWindowPath = "Chat/Chat_LimitChatWindow";

    public const string CongratulationsWindowPath = "Pet/CongratulationsWindow";
    public const string ExtractPetMenuPath = "Pet/ExtractPetMenu";
    // Same preview models as PetInfoDetailed's: ID appended.
    public const string PetModelPath = "Enemy2.0/Preview/";

    // "Items/Item" + item ID, as GetReward and FastBuyCommon load icons.
    public const string ItemPath = "Items/Item";
    // Texture name stem; LoadingCtrl appends a random number.
    public const string LoadingPicPath = "Loading/LoadingPic";
    // SpecialAttribute name (Blast, Fission, ...) or "Obstruct_Miss" appended.
    public const string PointSpAtPicPath = "Point/SpecialAttribute/";
    public const string RankingPlanePath = "Challenge/RankingPlane";

    public const string SkillGlitterPurplePath = "Skills2.0/SkillGlitterPurple";
    public const string SkillGlitterRedPath = "Skills2.0/SkillGlitterRed";
    public const string SkillGuiderCursorPath = "Skills2.0/SkillGuiderCursor";
    public const string SkillStreamerPath = "Skills2.0/SkillStreamer";
}
