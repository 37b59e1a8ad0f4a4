/*
 * Runs the quick-login panel, which signs in with an account kept in PlayerPrefs and a freshly
 * generated password. OnGetAccountID starts a server-state check over HTTP. When that check
 * passes, the panel posts an auto-register login form through HttpMaster. Update picks up the HTTP
 * reply and hands it to TranslateResult, which connects NetworkMaster and sends a login message.
 * The login and role-info callbacks then save the credentials and the chosen server. They also
 * route the game to the story, guide fight or main menu state, using m_bCreateRole as the shared
 * flag between the two replies.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Debuger;

public class FastLogin : MonoBehaviour
{
    public LoginBaseCtrl loginBaseCtrl;
    public UIButton serverBtn;
    public UIButton noAccountBtn;
    public UIButton fastLoginBtn;
    public int fLoginStap;
    public GameObject effectLogin;
    bool isLogin = false;

    public string randomAccount = string.Empty;
    public string randomPassword = string.Empty;

    string testStr = "请求登陆信息：";
    

    void Start()
    {
        Init();
    }

    void Update()
    {
        // HTTP replies are taken from HttpMaster and translated here only while the server list
        // panel is hidden; while it is shown they stay in HttpMaster.
        if(!loginBaseCtrl.isShowServers)
        {
            if(HttpMaster.Instance.isNewResult)
            {
                string str = HttpMaster.Instance.GetResult();
                TranslateResult(str);
            }
        }

        // Sends one login request when isLogin is set and the connection is up, then clears
        // isLogin so the request is not repeated on the next frame.
        if(isLogin && NetworkMaster.Instance.isConnect)
        {
            CMsg_CTG_LoginReq msgLogin = new CMsg_CTG_LoginReq();
            msgLogin.m_serverId = (byte)loginBaseCtrl.chooseServer.m_unID;
            // Masking with 0x7FFFFFFF clears the sign bit, so the uint is in 0..2147483647; for
            // example, a hash of -5 (0xFFFFFFFB) becomes 0x7FFFFFFB = 2147483643.
            msgLogin.m_unAccID = (uint)((randomAccount.GetHashCode()) & 0x7FFFFFFF);
            msgLogin.m_strAccountName = randomAccount;
            msgLogin.m_strPassword = randomPassword;
            NetworkMaster.Instance.SendMsg(msgLogin);
            isLogin = false;
        }
	}

    void OnDestroy()
    {
        Uninit();
    }

    public void TranslateResult(string result)
    {
        // Matches by substring, so any reply containing "1" or "3", such as "12", takes this
        // branch first. It points NetworkMaster at the address last set by
        // LoginBaseCtrl.SetIPAndPort, initialises it, stores the server choice and sends the login
        // message. A reply with only "2" does nothing, one with only "6" shows text 1848, and
        // anything else is ignored.
        if(result.Contains("1") || result.Contains("3"))
        {
            NetworkMaster.Instance.realPath = NetworkNomarl.InitPath;
            NetworkMaster.Instance.realPort = NetworkNomarl.InitPort;
            NetworkMaster.Instance.Init();

            loginBaseCtrl.SaveChooseServerMsg();

            CMsg_CTG_LoginReq msgLogin = new CMsg_CTG_LoginReq();
            msgLogin.m_serverId = (byte)loginBaseCtrl.chooseServer.m_unID;
            msgLogin.m_unAccID = (uint)((randomAccount.GetHashCode()) & 0x7FFFFFFF);
            msgLogin.m_strAccountName = randomAccount;
            msgLogin.m_strPassword = randomPassword;
            NetworkMaster.Instance.SendMsg(msgLogin);
        }
        else if(result.Contains("2"))
        {
        }
        else if(result.Contains("6"))
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(1848), true);
        }
    }

    //注册回调函数
    public void Init()
    {
        string test1 = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAz/UuQ4CaBnwnaAet6mQ03KGpleyJf08/wwYldRU8ufoZ8hCO6porp4VYpOqDjQFPkAjC3sIK0fLggANk7L6epr9j9CHK+OQo8rZEjqaJoJ+xKGzLRVXY9nulBrghhBq3Hy+EJ+oj5JtrzYsnIJNg4EX/Ki7pTOa4zFaa5AG7yCmtXNPjOHBbnsPyDfnSqoor5Qk65SHmC4LMONSZS6JQBBEUs8mu1pTHwSlILx1Lao+zdZustz0tU2/yCy7bezxm0jeWECRiBPFz/jOiwTbUEOKXy55LfLJtLRKuU8GqQHkaRLGRtMa8IVBsSnB0aeW6N8izqDaJV3ojZJwsU1WGNQIDAQAB";
        testStr = "——Init Success";

        // PlayerPrefs.GetString returns an empty string when the key was never saved; these keys
        // are written only by a successful login callback.
        randomAccount = PlayerPrefs.GetString("FastAccount");
        randomPassword = PlayerPrefs.GetString("FastPassword");

        // Init runs both from Start and from LoginBaseCtrl.ShowFastLoginPlane; the two handlers
        // registered here are removed by Uninit when the object is destroyed.
        serverBtn.SetValueChangedDelegate(ServerBtnClick);
        noAccountBtn.SetValueChangedDelegate(NoAccountBtnClick);
        fastLoginBtn.SetValueChangedDelegate(FastLoginBtnClick);


        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_LoginRelt>(CMsg_GTC_LoginReltCallBack);
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_RoleBriefInfoRelt>(CMsg_GTC_RoleBriefInfoCallBack);
    }

    public void Uninit()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_LoginRelt>(CMsg_GTC_LoginReltCallBack);
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_RoleBriefInfoRelt>(CMsg_GTC_RoleBriefInfoCallBack);
    }

    public void ServerBtnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        loginBaseCtrl.ShowServersPlane();
    }

    public void NoAccountBtnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
    }

    public void FastLoginBtnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();

        // When the version check has not marked the client as newest, the version prompt window is
        // created at versionWinAnchor and the click goes no further.
        if (!loginBaseCtrl.isNewestVerson)
        {
            MelreriaTools.IR(MelreriaTools_PathMgr.VersionPromptWin, loginBaseCtrl.versionWinAnchor.parent, loginBaseCtrl.versionWinAnchor.position, false);
            return;
        }
    }

    bool m_bCreateRole = true;
    void CMsg_GTC_RoleBriefInfoCallBack(string peerId, CMsg_GTC_RoleBriefInfoRelt message)
    {
        Debug.Log("In UI_LoginCtrl Guider_CMsg_GTC_RoleBriefInfoCallBack");
        PlayerDataCtrl.Instance.SetDatas(message);
        Debug.Log("In  ######LoginCtrl###### m_curGuiderState: " + PlayerDataCtrl.Instance.m_curGuiderState);
        // Acts only after the login callback has seen an existing role and set m_bCreateRole to
        // false. Guide state 0 fills BoxingDataSeting with the fixed guide fight: copy 100,
        // background 1001, enemies 100 and 0, enemy template 20001, and six card types. It then
        // enters the fight state and sets the flag back to true. Any other guide state goes to the
        // main menu and returns, leaving the flag false.
        if (m_bCreateRole == false)
        {
            if (PlayerDataCtrl.Instance.m_curGuiderState == 0)
            {
                Debug.Log("In  @@@@@@LoginCtrl@@@@@@  go to  Story ");
                BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Guider;
                BoxingDataSeting.Instance.CopyID = 100;
                BoxingDataSeting.Instance.bgID = 1001;
                BoxingDataSeting.Instance.enemys.Add(100);
                BoxingDataSeting.Instance.enemys.Add(0);
                MonsterTemplate ebm = DataManager.GetEnemyData(20001);
                BoxingDataSeting.Instance.enemyMessageList.Add(ebm);
                BoxingDataSeting.Instance.cardsType.Add(1);
                BoxingDataSeting.Instance.cardsType.Add(1);
                BoxingDataSeting.Instance.cardsType.Add(1);
                BoxingDataSeting.Instance.cardsType.Add(1);
                BoxingDataSeting.Instance.cardsType.Add(2);
                BoxingDataSeting.Instance.cardsType.Add(1);
                GameMaster.Instance.GetFSM().ChangeState(Game_FightState.Instance());
            }
            else
            {
                GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
                return;
            }
            m_bCreateRole = true;
        }
    }

    public void CMsg_GTC_LoginReltCallBack(string peerId, CMsg_GTC_LoginRelt message)
    {
        // Result 1 stores the chosen server and the account under both the Fast and Net keys, and
        // Save writes them to disk before the scene changes.
        if (message.m_Result == 1)
        {
            Debug.Log("login secceed");

            PlayerPrefs.SetString("DefaultServerName", loginBaseCtrl.chooseServer.m_strName);
            PlayerPrefs.SetString("DefaultServerURL", loginBaseCtrl.chooseServer.m_url);
            PlayerPrefs.SetInt("DefaultServerPort", (int)loginBaseCtrl.chooseServer.m_unPort);
            PlayerPrefs.SetInt("DefaultServerID",  (int)loginBaseCtrl.chooseServer.m_unID);

            PlayerPrefs.SetString("FastAccount", randomAccount);
            PlayerPrefs.SetString("FastPassword", randomPassword);
            PlayerPrefs.SetString("NetAccount", randomAccount);
            PlayerPrefs.SetString("NetPassword", randomPassword);
            PlayerPrefs.Save();
            GameObject effect = Instantiate(effectLogin, effectLogin.transform.localPosition, Quaternion.identity) as GameObject;
            // With an existing role, StartGame is sent only while GameMaster is still in the Login
            // state. Clearing m_bCreateRole lets the following role-info reply pick the fight or
            // menu route. Without a role, the game goes straight to the story state.
            if (message.m_isExistRole == 1)
            {
                if (GameMaster.Instance.currentState == GameMaster.CurState.Login)
                {
                    CMsg_CTG_StartGame msgStartGame = new CMsg_CTG_StartGame();
                    msgStartGame.m_unRoleID = (uint)message.m_unRoleID;
                    NetworkMaster.Instance.SendMsg(msgStartGame);
                }

                m_bCreateRole = false;
            }
            else
            {
                GameMaster.Instance.GetFSM().ChangeState(Game_StoryState.Instance());
                m_bCreateRole = true;
            }
        }
        else if (message.m_Result == 0)
        {
            Debug.Log("login error");
        }
        else if (message.m_Result == 2)
        {
            Debug.Log("account no have");
        }
        else if (message.m_Result == 3)
        {
            Debug.Log("password error");
        }
    }

    public void OnGetAccountID(string accountID)
    {
        randomAccount = accountID;


        testStr += "——已发送登陆请求,登陆的账号为:" + accountID;

        // Reads loginBaseCtrl.serverMsg.serverID, so a default server must already be set, either
        // from PlayerPrefs or from the server table in LoginBaseCtrl.Update.
        StartCoroutine(CheckServerState("http://" + NetworkNomarl.createRolePath + "/php/demo/serverState.php", loginBaseCtrl.serverMsg.serverID));
    }

    void OnGUI()
    {
        GUIStyle aaa = new GUIStyle();
        aaa.fontSize = 30;
    }

    /// <summary>
    /// Draws four random bytes as a uint and maps them to an 8-digit number in 10000000..99999998;
    /// for example, a value of 90000000 gives 90000000 % 89999999 = 1, so the password is
    /// "10000001".
    /// </summary>
    static string CreateRandomPassword()
    {
        byte[] bytes = new byte[4];
        new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(bytes);
        uint value = System.BitConverter.ToUInt32(bytes, 0);
        return (10000000 + value % 89999999).ToString();
    }

    IEnumerator CheckServerState(string url, int serverID)
    {
        Deb.Log(url + "&message=" + serverID);
        WWWForm form = new WWWForm();
        form.AddField("serverID", serverID);

        WWW www = new WWW(url, form);
        yield return www;

        // A transport error is only logged and nothing further happens; the reply text is checked
        // for "1" before "2" and "3", so a text containing several digits counts as success.
        if (www.error != null)
        {
            Debug.Log("error is :" + www.error);
        }
        else
        {
            Debug.Log(www.text);
            if (www.text.Contains("1"))
            {
                Debug.Log("request ok111111111: " + www.text);
                WWWForm form1 = new WWWForm();
                form1.AddField("hash", "YOUR_LOGIN_HASH");

                form1.AddField("accid", (randomAccount.GetHashCode()) & 0x7FFFFFFF);
                form1.AddField("username", randomAccount);
                // A new password is generated for every check and replaces randomPassword at once.
                // The login reply later read in Update uses this value, and it is saved only once
                // the login callback reports success.
                randomPassword = CreateRandomPassword();
                form1.AddField("password", randomPassword);
                Debug.Log(randomAccount);
                form1.AddField("autoreg", 1);
                // The POST reply arrives through HttpMaster and is consumed by Update, which
                // passes it to TranslateResult.
                StartCoroutine(HttpMaster.Instance.POST(loginBaseCtrl.loginURL, form1));
                Deb.Log(loginBaseCtrl.loginURL);

                testStr += "——登陆请求成功！返回：1";
            }
            else if (www.text.Contains("2"))
            {
                //在线人数爆满，不允许玩家登陆
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(1885), true);
                testStr += "——登陆请求失败！服务器爆满";
            }
            else if (www.text.Contains("3"))
            {
                //维护中
                GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(1884), true);
                testStr += "——登陆请求失败！服务器维护中";
            }
        }
    }
}
