/// <summary>
/// Static holder for the server address and port, name length limits and message ID constants used
/// by the message classes.
/// </summary>
public class NetworkNomarl
{

    /// <summary>
    /// The host comes from an environment variable when it is set, otherwise from a fixed literal.
    /// InitPath copies it once during type initialization, so later changes to createRolePath do
    /// not reach InitPath.
    /// </summary>
    public static string createRolePath = System.Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "203.0.113.10";
    public static string InitPath = createRolePath;
    public static int InitPort = 3366;
	public static string url = "demo";

	public static int maxAccountNameLength = 30;
	public static int maxPasswordLength = 30;
	public static int maxPlayerNameLength = 30;
    
    /*---------------------------------------------------------------------------*/
	// 服务端内部通讯协议
    public static int CTG_TestMessage_ID = 2140;
    
	//////////////////////////////////////////
    /*----------------------以下协议可不登陆发送------------------------*/
	public static int CTG_RecommendServerReq_ID = 2003;

	public static int CTG_ServerListReq_ID = 2004;

	public static int CTG_RegisterAccountReq_ID = 2000;

	public static int CTG_CreatePlayerReq_ID = 2001;

	public static int CTG_LoginReq_ID = 2002;

	public static int CTG_ChangePasswordReq_ID = 2005;

    /*---------------------------------------------------------------------------*/
    // 客户端内部通讯协议
    public static int GTC_TestMessage_ID = 3200;

    public static int GTC_RecommendServerRelt_ID = 3004;
}
