/*
 * Drives the login screen: it keeps one panel visible at a time, decides which game server to use
 * and rebuilds the server-side PHP endpoint addresses from that choice. On the first frame it
 * restores the server saved in PlayerPrefs; if none was saved, Update takes one from DataManager's
 * template list, unless the servers panel has been opened. Every frame the current serverMsg is
 * copied into NetworkNomarl and every URL is rebuilt, so anything that replaces serverMsg takes
 * effect on the next frame. SaveChooseServerMsg writes serverMsg back to PlayerPrefs so
 * GetDefaultServer can restore it at the next launch.
 */
using UnityEngine;
using Debuger;
using LitJson;

public class LoginBaseCtrl : MonoBehaviour 
{
    public GameObject fastLoginPlane;
    public GameObject loginPlane;
    public GameObject modifyPlane;
    public GameObject registPlane;
    public GameObject serversPlane;

    public bool isShowServers = false;

    public ServerInfo chooseServer = new ServerInfo();
    
    public string account = string.Empty;
    public string password = string.Empty;

    public string registURL = string.Empty;
    public string autoregURL = string.Empty;
    public string modifyURL = string.Empty;
    public string loginURL = string.Empty;
    public string serversURL = string.Empty;
    public string serversState = string.Empty;

    public string verificationUrl = string.Empty;

    /// <summary>
    /// ResetURL puts this token into verificationUrl verbatim, in the place where the other URLs
    /// use NetworkNomarl.url.
    /// </summary>
    public string veriFolderPlaceholder = "<TpFolder>";//验证接口角色文件夹名称占位符

    /// <summary>
    /// 默认服务器信息
    /// </summary>
    public ServerMsg serverMsg;

    public TextMesh defaultServerName;

    public UIButton btnNotice;

    public Transform versionWinAnchor;

    public bool isCheckedVerson = false;
    public bool isNewestVerson = false;

    /// <summary>
    /// The one panel that the Show methods hide before showing another; the servers panel never
    /// becomes currentPlane, so it opens on top without hiding the active panel.
    /// </summary>
    GameObject currentPlane;
    

    /// <summary>
    /// Last name written to the label, so the TextMesh text is only reassigned when the server name
    /// changes.
    /// </summary>
    private string saveServerName;

    /// <summary>
    /// Stays true until a server is found in PlayerPrefs or taken from the template list.
    /// </summary>
    private bool isGetDefaultServerMsg = true;
    /// <summary>
    /// Makes GetDefaultServer run exactly once, on the first Update.
    /// </summary>
    private bool isStartGetDefault = true;

    // Use this for initialization
	void Start () 
    {
        Init();
	}

    // Update is called once per frame
    void Update()
    {
        if(isStartGetDefault)
        {
            GetDefaultServer();
            isStartGetDefault = false;
        }
        ShowDefaultServerName();
        // Runs every frame, so ResetURL rebuilds all URLs every frame once serverMsg is set.
        SetIPAndPort();

        // Template fallback: it only runs when GetDefaultServer found nothing saved and the
        // servers panel is not open.
        if (isShowServers == false && isGetDefaultServerMsg == true)
        {
            // The server count is used as the template key, so a count of 3 looks up the template
            // with ID 3.
            int num = DataManager.GetServerNum();
            ServerListTemplate serverList =DataManager.GetServerList((uint)num);
            string id = serverList.ID.ToString();
            string ip = serverList.ip.ToString();
            string port = serverList.port.ToString();
            string sName = serverList.name.ToString();
            string state = serverList.state.ToString();
            string url = serverList.url.ToString();
            serverMsg = new ServerMsg();
            // Fields are turned into strings and parsed back; Convert.ToInt32 throws
            // FormatException if ID, port or state is not numeric.
            serverMsg.serverID = System.Convert.ToInt32(id);
            serverMsg.serverIP = ip;
            serverMsg.serverName = sName;
            serverMsg.serverPort = System.Convert.ToInt32(port);
            serverMsg.serverState = System.Convert.ToInt32(state);
            serverMsg.url = url;

            isGetDefaultServerMsg = false;
        }
    }

    //注册回调函数
    public void Init()
    {
        string md5 = PlayerPrefs.GetString("Account");

        btnNotice.SetValueChangedDelegate(OnBtnNoticeClick);

        loginPlane.SetActive(true);
        fastLoginPlane.SetActive(false);
        // The login panel is the starting currentPlane, so the first Show call hides it.
        currentPlane = loginPlane;
        modifyPlane.SetActive(false);
        registPlane.SetActive(false);
        serversPlane.SetActive(false);

        // At this point NetworkNomarl holds whatever values it had before any server was applied.
        ResetURL();

    }

    //重置链接
    public void ResetURL()
    {
        registURL = "http://" + NetworkNomarl.InitPath + "/php/" + NetworkNomarl.url + "/registerUser.php";
        modifyURL = "http://" + NetworkNomarl.InitPath + "/php/" + NetworkNomarl.url + "/changePwd.php";
        loginURL = "http://" + NetworkNomarl.InitPath + "/php/" + NetworkNomarl.url + "/login.php";
        serversURL = "http://" + NetworkNomarl.InitPath + "/php/" + NetworkNomarl.url + "/serverlist.php";

        autoregURL = "http://" + NetworkNomarl.InitPath + "/php/" + NetworkNomarl.url + "/autoReg.php";
        serversState = "http://" + NetworkNomarl.InitPath + "/php/" + NetworkNomarl.url + "/serverState.php";

        verificationUrl = "http://" + NetworkNomarl.InitPath + "/php/" + veriFolderPlaceholder + "/GetRoleInfo.php";
    }

    void OnBtnNoticeClick(IUIObject obj)
    {
        // Looks for the component by type first, then falls back to the object named
        // "NoticePanel"; if neither is found the next line throws.
        NoticeInCtrl noticeInCtrl = GameObject.FindObjectOfType<NoticeInCtrl>();
        if (noticeInCtrl == null)
        {
            noticeInCtrl = GameObject.Find("NoticePanel").GetComponent<NoticeInCtrl>();
        }

        noticeInCtrl.noticeContaier.SetActive(true);
    }

    //新读服务器列表
    public void TranslateResult(string result)
    {
        Debug.Log("TranslateResult");
        // Expects string fields serverID1 to serverState1; a missing or non-string field throws on
        // the cast, and the url is kept from NetworkNomarl rather than read from the JSON.
        JsonData basic = JsonMapper.ToObject(result);

        //加载默认服务器
        string serverID1 = (string)basic["serverID1"];
        string serverIP1 = (string)basic["serverIP1"];
        string serverPort1 = (string)basic["serverPort1"];
        string serverName1 = (string)basic["serverName1"];
        string serverState1 = (string)basic["serverState1"];
        serverMsg = new ServerMsg();
        serverMsg.serverID = System.Convert.ToInt32(serverID1);
        serverMsg.serverIP = serverIP1;
        serverMsg.serverName = serverName1;
        serverMsg.serverPort = System.Convert.ToInt32(serverPort1);
        serverMsg.serverState = System.Convert.ToInt32(serverState1);
        serverMsg.url = NetworkNomarl.url;
    }

    /// <summary>
    /// 设置IP和端口
    /// </summary>
    public void SetIPAndPort()
    {
        if (serverMsg != null)
        {
            NetworkNomarl.InitPath = serverMsg.serverIP;
            // InitPort is stored for other code; ResetURL only uses InitPath and url.
            NetworkNomarl.InitPort = serverMsg.serverPort;
            NetworkNomarl.url = serverMsg.url;
            ResetURL();
        }
    }

    public void ShowDefaultServerName()
    {
        if (serverMsg != null)
        {
            if (saveServerName != serverMsg.serverName)
            {
                defaultServerName.text = serverMsg.serverName;
                saveServerName = serverMsg.serverName;
            }
        }
    }

    public void SaveChooseServerMsg()
    {
        // Server ID 7 is kept as key "SeverID7"; the D-prefixed keys are the ones GetDefaultServer
        // reads back. Throws if serverMsg is still null.
        PlayerPrefs.SetString("SeverID" + serverMsg.serverID.ToString(), serverMsg.serverName);
        PlayerPrefs.SetInt("DServerID", serverMsg.serverID);
        PlayerPrefs.SetString("DSN", serverMsg.serverName);
        PlayerPrefs.SetString("DServerIP", serverMsg.serverIP);
        PlayerPrefs.SetInt("DServerPort", serverMsg.serverPort);
        PlayerPrefs.SetString("DServerUrl", serverMsg.url);
    }


    public void GetDefaultServer()
    {
        string tempSeverName = PlayerPrefs.GetString("DSN");
        // PlayerPrefs.GetString returns an empty string for a key never saved, which sends a first
        // launch to the else branch.
        if (tempSeverName != string.Empty)
        {
            serverMsg = new ServerMsg();
            serverMsg.serverID = PlayerPrefs.GetInt("DServerID");
            serverMsg.serverName = tempSeverName;
            serverMsg.serverIP = PlayerPrefs.GetString("DServerIP");
            serverMsg.serverPort = PlayerPrefs.GetInt("DServerPort");
            serverMsg.url = PlayerPrefs.GetString("DServerUrl");
            isGetDefaultServerMsg = false;
        }
        else
        {
            // isGetDefaultServerMsg stays true here, so Update's template fallback supplies the
            // server.
            Debug.Log("本地没有记录服务器");
            GetDefaultServersMsg();
        }
    }

    public void GetDefaultServersMsg()
    {
    }

    public void ShowLoginPlane()
    {
        if (currentPlane != null)
        {
            currentPlane.SetActive(false);
        }
        loginPlane.SetActive(true);
        currentPlane = loginPlane;
        // The panel's controller is reset each time the panel is shown.
        LoginCtrl loginCtrl = loginPlane.GetComponent<LoginCtrl>();
        loginCtrl.ResetInit();
    }

    public void ShowModifyPlane()
    {
        if (currentPlane != null)
        {
            currentPlane.SetActive(false);
        }
        modifyPlane.SetActive(true);
        currentPlane = modifyPlane;
        ModifyCtrl modifyCtrl = modifyPlane.GetComponent<ModifyCtrl>();
        modifyCtrl.Init();

    }

    public void ShowRegistPlane()
    {
        if (currentPlane != null)
        {
            currentPlane.SetActive(false);
        }
        registPlane.SetActive(true);
        currentPlane = registPlane;
        RegistCtrl registCtrl = registPlane.GetComponent<RegistCtrl>();
        registCtrl.Init();
    }

    public void ShowServersPlane()
    {
        // Setting this flag stops Update from filling serverMsg from the template list.
        isShowServers = true;
        serversPlane.SetActive(true);
    }

    public void ShowFastLoginPlane()
    {
        if (currentPlane != null)
        {
            currentPlane.SetActive(false);
        }
        fastLoginPlane.SetActive(true);
        currentPlane = fastLoginPlane;
        FastLogin fastLogin = fastLoginPlane.GetComponent<FastLogin>();
        fastLogin.Init();
    }
}
