/// <summary>
/// UC配置文件,主要配置CpId/GameId/ServerId
/// </summary>
public static class UCConfig
{
    // 配置CP的ID，必须正确传递
    public static int cpid = 0;
	
    // 配置游戏的ID，必须正确传递
    public static int gameid = 0;
		
    // 配置服务器ID，如果没有则不需要配置这个参数
    public static int serverid = 0;
	
    // 游戏的横竖屏显示,0横屏,1竖屏
    public static int orientation = 1;
	
    // 是否开启Debug模式
    public static bool debugMode = false;
	
    // 是否启用支付历史记录功能，如果启用UC支付界面将会提供一个“最近购物”选项来查询最近的订单记录。
    public static bool enablePayHistory = false;
	
    // 是否启用注册退出功能，如果启用改成true.只有未初始化前有效.建议在初始化之前做这些设置.
    // 建议横竖屏设置成和游戏画面视觉效果一致
    public static bool enableLogout = false;
	
    /// <summary>
    /// 度熊SDK初始化是否完成(配置文件可给出初始化是否正常,bool类型)
    /// </summary>
    public static bool inited = false;
	
    /// <summary>
    /// 度熊SDK失败重试次数(配置文件可设置重试次数,初始为0,int类型)
    /// </summary>
    public static int initRetryTimes = 0;
	
    // 是否已经登录成功.仅仅在Unity层面上判断是否该接口调用成功,如果调用底层判断是否成功登录该接口值无效
    public static bool logined = false;
	
    /// <summary>
    /// 服务器名称
    /// </summary>
    public static string servername = string.Empty;
	
    // UC Log日志等级设置
    // LOGLEVEL_NO = -1,
    // LOGLEVEL_ERROR = 1,
    // LOGLEVEL_WARN = 2,
    // LOGLEVEL_INFO = 3,
    // LOGLEVEL_DEBUG = 4,
	
    /// <summary>
    /// uc log 日志等级 1 - 4
    /// </summary>
    public static int logLevel = 2;
	/// <summary>
	/// Unlike the settings above, nothing here documents or limits this value. It is a mutable
	/// static, so any code can change it at run time.
	/// </summary>
	public static int loginUISwitch =1;
}
