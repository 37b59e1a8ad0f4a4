namespace NetworkPublic
{
    /// <summary>
    /// 角色种族
    /// </summary>
    enum Race
    {
        Race_None = 0,      //未定
        Race_QiShi,         //骑士
        Race_KuangZhanShi,  //狂战士
        Race_GongJianShou,	//弓箭手
        Race_FaShi,			//法师
        Race_CiKe,			//刺客

        /// <summary>
        /// Race_Max stays last so it equals the count of races; add new races above it.
        /// </summary>
        Race_Max            //种族最大值
    }
    enum RoleCommon
    {
        //大小为数据库+1
        MAX_ACC_NAME = 30,			//账号名最大字符串
        MAX_ACC_PWD = 30,			//账号密码最大字符串
        MAX_ROLE_NAME = 30,			//角色名最大字符串
        MAX_SERVER_COUNT = 100,		//服务器最大数量

    };
    /// <summary>
    /// m_strServerName is an array reference, so its length is not fixed by the struct.
    /// </summary>
    struct ServerInfo
    {
        int m_id;	
        char[] m_strServerName;		//服务器名字
        eServerState m_state;
    };

    enum eServerState
    {
        eSS_Normal = 0,     //正常
        eSS_Full,           //满了
        eSS_New             //新服
    };
}
